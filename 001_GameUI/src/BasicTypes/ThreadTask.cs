namespace BasicTypes
{
	/// <summary>
	/// A piece of work a ThreadedWorker runs on its thread. go() does a step; a step that sets
	/// m_yielded is resumed on the next pass, otherwise the task is done and ready() is called.
	/// </summary>
	public abstract class ThreadTask
	{
		/// <summary>
		/// The worker's shared objects, handed over before the first step.
		/// </summary>
		public object[] m_context_gadgets;

		public volatile bool m_yielded;

		volatile bool m_ready;

		public abstract void go();

		public virtual void ready()
		{
			m_ready = true;
		}

		public bool isReady()
		{
			return m_ready;
		}
	}
}
