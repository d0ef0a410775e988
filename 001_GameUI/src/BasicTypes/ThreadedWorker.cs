/*
 * Runs tasks from a producer on a background thread that the constructor starts. Each pass fetches
 * a task and runs its go method. If the task yielded, it is rerun after a 1 ms pause; otherwise
 * its ready method is called and it is dropped. When no task is available, the thread sleeps 1 ms.
 * Every task is handed the same ten-slot context array. stop and dispose clear a flag that the
 * loop reads once per pass, and an exception is stored for getException before it ends the thread.
 */
using System;
using System.Threading;
using System.Linq;
namespace BasicTypes
{
	public class ThreadedWorker
	{
		Thread m_thread;
		TaskProducer m_producer;
		volatile bool m_continue_thread;
		volatile bool m_running;
		Exception m_exception;

		object m_lock = new object();
		object[] m_context_gadgets = new object[10];

		public ThreadedWorker(TaskProducer producer)
		{
			m_continue_thread = true;
			m_producer = producer;
			if (m_producer == null)
			{
				throw new Exception("You shall not pass with null producer ;p");
			}
			m_thread = new Thread(new ThreadStart(threadLoop));
			m_thread.Start();
		}

		public Exception getException()
		{
			return m_exception;
		}

		public bool isRunning()
		{
			return m_running;
		}

		public void stop()
		{
			m_continue_thread = false;
		}

		public void start()
		{
			if (m_thread != null && m_thread.IsAlive)
			{
				if (m_continue_thread)
				{
					return;
				}
				// A loop that is stopped but still running is joined first, so the new loop does
				// not overlap the old one.
				m_thread.Join();
			}
			m_continue_thread = true;
			m_thread = new Thread(new ThreadStart(threadLoop));
			m_thread.Start();
		}

		public void dispose()
		{
			lock (m_lock)
			{
				m_continue_thread = false;
			}

			if (m_thread != null)
			{
				if (m_thread.IsAlive)
				{
					m_thread.Join();
				}
			}

			for (int i = 0; i < m_context_gadgets.Length; i++)
			{
				m_context_gadgets[i] = null;
			}
		}

		void threadLoop()
		{
			m_running = true;
			ThreadTask curr_task = null;
			bool continue_thread = true;
			// The loop keeps going after stop while a task is unfinished, so a yielded task still
			// runs to completion.
			while (continue_thread || (curr_task != null))
			{
				if (continue_thread == false)
				{
					System.Console.WriteLine("THREAD SHOULDNT CONTINUE");
				}
				lock (m_lock)
				{
					continue_thread = m_continue_thread;
				}
				try
				{
					if (curr_task == null)
					{
						ThreadTask task = m_producer.discoverTask();
						if (task == null)
						{
							Thread.Sleep(1);
							continue;
						}
						curr_task = task;
						curr_task.m_context_gadgets = m_context_gadgets;
					}

					curr_task.go();

					if (curr_task.m_yielded)
					{
						Thread.Sleep(1);
						curr_task.m_yielded = false;
					}
					else
					{
						curr_task.ready();
						curr_task = null;
					}

				}
				catch (Exception e)
				{
					System.Console.WriteLine("Thread failed " + e.ToString());
					m_running = false;
					m_exception = e;
					throw;
				}
			}
			m_running = false;
			System.Console.WriteLine("Exit thread loop");
		}
	}
}
