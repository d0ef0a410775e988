/*
 * Turns animator state hashes back into readable names for debugging. On first use it hashes a
 * fixed list of state, clip and layer-qualified names with Animator.StringToHash and stores
 * hash-to-name pairs. HashToName is an extension on int that looks a hash up in that table.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Animals
{
	// This is DEBUG tool
	static class AnimatorKnownStates
	{
		/// <summary>
		/// The static initializer builds the table once, before the class is first used.
		/// </summary>
		static Dictionary<int, string> m_knownNames = createKnownNames();

		static Dictionary<int, string> createKnownNames()
		{
			var result = new Dictionary<int, string>();

			string[] hardCodeNames =
			{
				"Idle",
				"Idle02",
				"Idle03",
				"IdleNoExtras",
				"Detected",
				"Die",
				"Die01",
				"Attack",
				"Attack01",
				"Walk",
				"WalkBlend",
				"Jump",
				"Jump Scared",
				"Run",
				"Damaged",

				// Models names
				"die",
				"walk",
				"detected",
				"walkblend",
				"walk 0",
				"breathe",
				"eat_stand",
				"run",
				"damaged",
				"bark",
				"look around",
				"howl",
				"Run Slow",

				// Base layer names
				"Base Layer.Idle",
				"Base Layer.Idle02",
				"Base Layer.Idle03",
				"Base Layer.IdleNoExtras",
				"Base Layer.Detected",
				"Base Layer.Die",
				"Base Layer.Die01",
				"Base Layer.Attack",
				"Base Layer.Attack01",
				"Base Layer.Walk",
				"Base Layer.WalkBlend",
				"Base Layer.Jump",
				"Base Layer.Jump Scared",
				"Base Layer.Run",
				"Base Layer.Damaged",
				"Base Layer.die",
				"Base Layer.walk",
				"Base Layer.detected",
				"Base Layer.walkblend",
				"Base Layer.walk 0",
				"Base Layer.breathe",
				"Base Layer.eat_stand",
				"Base Layer.run",
				"Base Layer.damaged",
				"Base Layer.bark",
				"Base Layer.look around",
				"Base Layer.howl",
				"Base Layer.Run Slow",
				
				// Layers names
				"tail.tail",
				"tail.Tail",
				"tail.None",
				"tail.None 0",
				"ears.ears",
				"ears.Ears",
				"ears.None",
				"ears.None 0",
				"mlasku mlasku.mlask",
				"mlasku mlasku.None",
				"mlasku mlasku.None Delay In Mlasking",
				"head.head",
				"head.None",
				"head.None 0",
				"head.None 0 0",
				"eat walk.eat_walk",
				"eat walk.None",
				"eat walk.None Delay In eat_walk",
				"head walk.Head",
				"Head_look_walk",
				"Head_look_stand",
				"Head_bob_walk",
			};
			// Indexer assignment lets duplicate names or colliding hashes overwrite instead of
			// throwing; the last name wins.
			foreach (var name in hardCodeNames)
				result[Animator.StringToHash(name)] = name;

			return result;
		}

		public static string HashToName(this int hash, string layerName)
		{
			string name;
			// Known names go through PrefixRemove with the layer name plus a dot, e.g. layer "Base
			// Layer" with the hash of "Base Layer.Run". Unknown hashes come back as "Hash:"
			// followed by the number.
			return m_knownNames.TryGetValue(hash, out name) ? name.PrefixRemove(layerName + ".") : "Hash:" + hash;
		}
	}
}
