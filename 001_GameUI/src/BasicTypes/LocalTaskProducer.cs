/*
 * Contract pairing a hasLocalTask check with a localTick step.
 */
namespace BasicTypes {
public interface LocalTaskProducer
{
	bool hasLocalTask();

	void localTick();
}
}
