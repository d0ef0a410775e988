/*
 * Groups systems by the bucket named in their SystemBucket attribute and lists them in bucket
 * order. Buckets sit in a dictionary sorted by the enum's numeric value. The flat array returned
 * by systems is rebuilt after each change, ordered by bucket and then by insertion. A system with
 * no attribute lands in bucket -1, ahead of Server.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace EntitySystem
{
	public class SystemBucket : Attribute
	{
		internal Bucket m_bucket;
		public SystemBucket(Bucket bucket)
		{
			m_bucket = bucket;
		}

		/// <summary>
		/// Declaration order sets the array order: Server is 0 and comes first, and Tool is 8 and
		/// comes last.
		/// </summary>
		public enum Bucket
		{
			Server,
			Logic,
			Gameplay,
			OldWayInteractionPerformer,
			PigsLogic,
			Accessor,
			ViewSupport,
			View,
			Tool
		};
	}



	public class BucketSystemManager : iSystemManager
	{
		public SortedDictionary<int, List<SystemBase>> m_buckets;
		SystemBase[] m_system_array;

		public BucketSystemManager()
		{
			m_buckets = new SortedDictionary<int, List<SystemBase>>();
			m_system_array = new SystemBase[0];
		}

		public void addSystem(SystemBase s)
		{
			if (s == null)
			{
				throw new Exception("You cannot add null system");
			}

			int bucket_id = findBucket(s);

			if (!m_buckets.ContainsKey(bucket_id))
			{
				m_buckets.Add(bucket_id, new List<SystemBase>());
			}
			// There is no duplicate check, so adding one system twice lists it twice.
			m_buckets[bucket_id].Add(s);
			rebuildSystemArray();
		}

		public void removeSystem(SystemBase s)
		{
			if (s == null)
			{
				return;
			}

			int bucket_id = findBucket(s);
			List<SystemBase> bucket_systems;
			if (m_buckets.TryGetValue(bucket_id, out bucket_systems) && bucket_systems.Remove(s))
			{
				rebuildSystemArray();
			}
		}

		public SystemBase[] systems
		{
			get
			{
				return m_system_array;
			}
		}

		public string writeBucketsAndSystems()
		{
			string ret = string.Empty;
			foreach (var bucket in m_buckets)
			{
				// Bucket -1 has no enum name and prints as -1.
				ret += ((SystemBucket.Bucket)(bucket.Key)).ToString() + "\n";

				foreach (var sys in bucket.Value)
				{
					ret += "    " + sys.GetType() + "\n";
				}
			}
			return ret;
		}

		void rebuildSystemArray()
		{
			List<SystemBase> tmp = new List<SystemBase>();
			foreach (var bucket_systems in m_buckets)
			{
				tmp.AddRange(bucket_systems.Value);
			}
			// A new array is built each time, so an array already handed out by systems is not
			// changed.
			m_system_array = tmp.ToArray();
		}

		int findBucket(SystemBase s)
		{
			var type = s.GetType();
			SystemBucket bucket_attribute = null;
			var attributes = Attribute.GetCustomAttributes(type);

			foreach (var attr in attributes)
			{
				var bucket = attr as SystemBucket;
				if (bucket == null) continue;

				if (bucket_attribute != null)
				{
					throw new Exception("One system may have only one SystemBucket attribute");
				}
				bucket_attribute = bucket;
			}

			if (bucket_attribute == null)
			{
				return -1;
			}

			return (int)(bucket_attribute.m_bucket);

		}
	}
}
