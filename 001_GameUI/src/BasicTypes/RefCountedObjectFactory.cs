/*
 * Factory contract that creates, clears and disposes reference-type T instances.
 */
namespace BasicTypes {
public interface RefCountedObjectFactory<T> where T : class
{
	T create();

	void dispose(T obj);

	void clear(T obj);
}
}
