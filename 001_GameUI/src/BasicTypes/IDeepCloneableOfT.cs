/*
 * Typed deep clone; new hides the object overload, so implementers supply both.
 */
namespace BasicTypes {
public interface IDeepCloneable<T> : IDeepCloneable
{
	new T DeepClone();
}
}
