/*
 * Untyped deep clone contract; callers must cast the returned object.
 */
namespace BasicTypes {
public interface IDeepCloneable
{
	object DeepClone();
}
}
