// The engine's stand-in: UnityEngine.Assertions: a failed assertion is logged as an error.
namespace UnityEngine.Assertions
{
	public static class Assert
	{
		public static void IsNotNull<T>(T value, string message = null) where T : class
		{
			if (value == null || value is Object o && o == null) Debug.LogError("Assertion failed. Value was Null" + (message != null ? " " + message : ""));
		}
	}
}
