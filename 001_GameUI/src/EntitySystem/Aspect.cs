using System;
using System.Collections.Generic;

namespace EntitySystem
{
	/// <summary>
	/// Aspect is an filter composed from component types. Systems and Entities uses
	/// Aspect to represent gathering of certain Components or retrieval entities by system
	/// </summary>
	public class Aspect
	{
		List<Type> m_required_components = new List<Type>();
		ComponentSignature m_signature;
		EntityWorld m_world;
		public Aspect() { }

		public Aspect(List<Type> required_components)
		{
			m_required_components.AddRange(required_components);
		}

		public Aspect(Type[] required_components)
		{
			m_required_components.AddRange(required_components);
		}

		public Aspect(Type first)
		{
			m_required_components.Add(first);
		}

		public Aspect(Type first, Type second)
		{
			m_required_components.Add(first);
			m_required_components.Add(second);
		}

		public Aspect(Type first, Type second, Type third)
		{
			m_required_components.Add(first);
			m_required_components.Add(second);
			m_required_components.Add(third);
		}

		public Aspect(Type first, Type second, Type third, Type fourth)
		{
			m_required_components.Add(first);
			m_required_components.Add(second);
			m_required_components.Add(third);
			m_required_components.Add(fourth);
		}

		public Aspect(Type first, Type second, Type third, Type fourth, Type fifth)
		{
			m_required_components.Add(first);
			m_required_components.Add(second);
			m_required_components.Add(third);
			m_required_components.Add(fourth);
			m_required_components.Add(fifth);
		}

		//called by EntityWorld when aspect is added to system
		internal void registerWorld(EntityWorld world)
		{
			if (m_world != null)
			{
				throw new Exception("Aspect already registered to world!");
			}
			m_world = world;
			//this will force sinature initialization, but at this point maybe aspect wouldnt be regonized by world itself. 
			//It can be some invalid aspect which may destroy ordering by components added and required
			initializeSignature();
		}

		private void initializeSignature()
		{
			if (m_signature != null)
			{
				throw new Exception("Signature already registered!");
			}
			// Needs m_world set first, since the mapper comes from it.
			m_signature = new ComponentSignature(m_world.m_mapper);
			foreach (var t in m_required_components)
			{
				m_signature.addComponent(t);
			}

		}

		public void unregisterWorld()
		{
			m_world = null;
			m_signature = null;
		}

		//this method have potential problem in updating aspect registration in systems
		public void addRequiredComponent(Type t)
		{
			m_required_components.Add(t);
			if (m_signature != null)
			{
				m_signature.addComponent(t);
			}
		}

		/// <summary>
		/// Throws if the aspect was never registered, since the signature is still null.
		/// </summary>
		internal bool checkSignature(ComponentSignature s)
		{
			return s.containsAll(m_signature);
		}
	}
}
