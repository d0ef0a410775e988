using System;

//inspired by Childs in artemis

namespace EntitySystem
{
	//reactive component have to contain this attribute, system should check them in childrenReady method
	public class Child : Attribute
	{
		public Child()
		{
			//no need to store something, the field itself is enough, the child can be eighter component or ReactiveComponent
		}
	}
	//reactive component should react to 0 or more children, when all children are there, childrenReady is called

	public abstract class ReactiveComponent : Component
	{
		/// <summary>
		/// Called once all Child-marked fields are present.
		/// </summary>
		public abstract void childrenReady();
	}
}
