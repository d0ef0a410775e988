/*
 * Contract for sinks that take items of type T through put.
 */
namespace BasicTypes {
public interface Consumer<T>
{
	void put(T data);
}
}
