/*
 * Merges local task producers into one that has work while any member does, and ticks only the
 * members that have work. The go overloads tick on the caller's thread until no member has work,
 * and one of them is also capped by a millisecond budget.
 */
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
namespace BasicTypes
{
	public class DynamicLocalTaskProducer : LocalTaskProducer
	{
		List<LocalTaskProducer> m_producers = new List<LocalTaskProducer>();
		Stopwatch m_stopper = new Stopwatch();

		public DynamicLocalTaskProducer()
		{ }

		public void addProducer(LocalTaskProducer producer)
		{
			m_producers.Add(producer);
		}

		public void clear()
		{
			m_producers.Clear();
		}

		public void removeProducer(LocalTaskProducer producer)
		{
			m_producers.Remove(producer);
		}

		public bool hasLocalTask()
		{
			for (int i = 0; i < m_producers.Count; i++)
			{
				if (m_producers.ElementAt(i).hasLocalTask())
				{
					return true;
				}
			}
			return false;
		}


		public void localTick()
		{
			for (int i = 0; i < m_producers.Count; i++)
			{
				if (m_producers.ElementAt(i).hasLocalTask())
				{
					m_producers.ElementAt(i).localTick();
				}
			}
		}

		/// <summary>
		/// Ticking stops once more than max_time milliseconds have passed and min_times ticks are
		/// done. With min_times 3, three ticks run even after the budget is spent.
		/// </summary>
		public void go(float max_time, int min_times = 0)
		{
			m_stopper.Reset();
			m_stopper.Start();
			while (hasLocalTask())
			{
				if (m_stopper.Elapsed.TotalMilliseconds > max_time && min_times <= 0)
				{
					return;
				}
				min_times--;
				localTick();
			}
		}

		public void go()
		{
			while (hasLocalTask())
			{
				localTick();
			}
		}


	}
}
