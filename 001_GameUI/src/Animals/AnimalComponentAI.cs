/*
 * Runs the animal's behaviour tree once per update. In debug rendering it draws a blue line from
 * the animal to the AI target stored in the shared context.
 */
using UnityEngine;
using Gui;
using Model;
using ClientConnection;
using Animals;
using Sounds;

namespace Animals
{
	public class AnimalComponentAI : AnimalComponent
	{
		BehaviourTreeNode m_ai;
		
		public AnimalComponentAI (AnimalBehaviour an_owner, BehaviourTreeNode ai) : base(an_owner)
		{
			m_ai = ai;
			// Nodes reach the animal and its context through this owner, and a node class such as
			// WalkToTargetNode also reads settings in its owner setter.
			m_ai.owner = owner;
		}
		
		public override void update ()
		{
			base.update ();
			m_ai.update();
		}
		
		public override void debug3DRender (Material material)
		{
			base.debug3DRender (material);

			// WalkToTargetNode sets this target and AnimalComponentUpdateContext.update clears it.
			// The line therefore shows only when a node has set it since the last reset.
			if (context.debugAITarget != null) {
				material.SetColor ("_Color", Color.blue);
				material.SetPass (0);
				GL.Begin (GL.LINES);
				GL.Vertex (owner.Position);
				GL.Vertex (context.debugAITarget.Value);
				GL.End ();
			}
		}
	}
}
