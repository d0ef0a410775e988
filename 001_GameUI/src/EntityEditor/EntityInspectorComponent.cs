using EntitySystem;

namespace EntityEditor
{
	/// <summary>
	/// Marks an entity whose inspector window is open; EntityInspectorSystem opens the window when
	/// the mark is added and closes it when the mark is removed.
	/// </summary>
	public class EntityInspectorComponent : Component
	{
	}
}
