/*
 * Reuses event objects per exact runtime type. put files an object under its own type. get returns
 * the most recently stored object of the requested type, or creates a new one with the
 * parameterless constructor. pool_size counts stored objects across all types, and objects are
 * stored as they are.
 */
using System;
using System.Collections.Generic;

namespace UGUI
{
	public class UGUI_EventsPool
	{
		public int pool_size;

		Dictionary< Type, List< UGUI_Event > > m_pools = new Dictionary<Type, List<UGUI_Event>>();

		public UGUI_EventsPool()
		{
		}

		public T get< T >() where T : UGUI_Event
		{
			List< UGUI_Event > pool = null;
			if ( m_pools.TryGetValue( typeof(T), out pool ) && 0 < pool.Count )
			{
				T result = pool[pool.Count - 1] as T;
				pool.RemoveAt( pool.Count - 1 );
				--pool_size;
				return result;
			}
			return Activator.CreateInstance<T>();
		}

		public void put< T >( T obj ) where T : UGUI_Event
		{
			++pool_size;
			List< UGUI_Event > pool = null;
			Type obj_type = obj.GetType();
			if ( m_pools.TryGetValue( obj_type, out pool ) )
			{
				pool.Add( obj );
			}
			else
			{
				pool = new List<UGUI_Event>();
				pool.Add( obj );
				m_pools.Add( obj_type, pool );
			}
		}
	}
}
