namespace EntitySystem
{
	/*
	Basic component, kind of necessity, I think that recommendation is that each entity have it.
	*/
	public class EntityAlive : Component
	{
		public EntityAlive()
		{
		}
	}
}
