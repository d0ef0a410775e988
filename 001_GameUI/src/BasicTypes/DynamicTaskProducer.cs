/*
 * Merges task producers behind a lock on their list, so producers can be added or removed from
 * other threads while workers poll it. A task is taken from the first producer, in insertion
 * order, that reports one, so earlier producers win.
 */
using System.Collections.Generic;
using System.Linq;
namespace BasicTypes
{
	public class DynamicTaskProducer : TaskProducer
	{
		List<TaskProducer> m_producers = new List<TaskProducer>();

		public DynamicTaskProducer()
		{

		}

		public void addTask(TaskProducer task)
		{
			lock (m_producers)
			{
				m_producers.Add(task);
			}
		}


		/// <summary>
		/// Like add and remove, this takes the list lock.
		/// </summary>
		public void clear()
		{
			lock (m_producers)
			{
				m_producers.Clear();
			}
		}

		public void removeTask(TaskProducer task)
		{
			lock (m_producers)
			{
				m_producers.Remove(task);
			}
		}

		public bool hasTask()
		{
			lock (m_producers)
			{
				for (int i = 0; i < m_producers.Count; i++)
				{
					if (m_producers.ElementAt(i).hasTask())
					{
						return true;
					}
				}
			}
			return false;
		}

		/// <summary>
		/// Returns null when no producer reports a task.
		/// </summary>
		public ThreadTask discoverTask()
		{
			lock (m_producers)
			{
				for (int i = 0; i < m_producers.Count; i++)
				{
					if (m_producers.ElementAt(i).hasTask())
					{
						return m_producers.ElementAt(i).discoverTask();
					}
				}
			}
			return null;
		}
	}
}
