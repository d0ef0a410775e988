/*
 * Base class for the parts an AnimalBehaviour owns. Each subclass overrides only the hooks it
 * needs and reaches the animal and its shared AnimalContext through the owner.
 */
using UnityEngine;
using Model;
using Sounds;
using Locations;
using ClientConnection;

namespace Animals
{
	public abstract class AnimalComponent
	{
		private AnimalBehaviour m_owner;
		
		public AnimalComponent (AnimalBehaviour an_owner)
		{
			m_owner = an_owner;
		}
		
		protected AnimalBehaviour owner
		{
			get
			{
				return m_owner;
			}
		}
		
		protected AnimalContext context
		{
			get
			{
				return m_owner.context;
			}
		}

		public virtual void update ()
		{
		}

		public virtual void debug3DRender (Material material)
		{
		}

		public virtual void dispose ()
		{
		}

		/// <summary>
		/// A subclass returns false here to be updated outside game time too, as
		/// AnimalComponentInfoBar does.
		/// </summary>
		public virtual bool updateOnlyDuringGame()
		{
			return true;
		}
		
		public virtual string debugInfo()
		{
			return string.Empty;
		}
	}
}
