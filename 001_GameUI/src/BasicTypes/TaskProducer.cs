/*
 * Contract that reports whether a ThreadTask is ready and hands one out.
 */
namespace BasicTypes {
public interface TaskProducer
{
	bool hasTask();

	ThreadTask discoverTask();
}
}
