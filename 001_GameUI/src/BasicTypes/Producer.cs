/*
 * Try-style source: get reports success and passes the item through data.
 */
namespace BasicTypes {
public interface Producer<T>
{
	bool get(out T data);
}
}
