// The engine's stand-in: UnityEngine.Assertions: a failed assertion is logged as an error (or thrown when raiseExceptions is set).
using System;
using System.Collections.Generic;

namespace UnityEngine.Assertions
{
	public class AssertionException : Exception { public AssertionException(string message, string userMessage) : base(message + (userMessage != null ? " " + userMessage : "")) { } }

	public static class Assert
	{
		public static bool raiseExceptions = false;
		static void Fail(string what, string message)
		{
			if (raiseExceptions) throw new AssertionException("Assertion failed. " + what, message);
			Debug.LogError("Assertion failed. " + what + (message != null ? " " + message : ""));
		}
		static bool IsNullValue(object o) { return o == null || o is Object u && u == null; }
		public static void IsTrue(bool condition, string message = null) { if (!condition) Fail("Value was False", message); }
		public static void IsFalse(bool condition, string message = null) { if (condition) Fail("Value was True", message); }
		public static void IsNull<T>(T value, string message = null) where T : class { if (!IsNullValue(value)) Fail("Value was not Null", message); }
		public static void IsNotNull<T>(T value, string message = null) where T : class { if (IsNullValue(value)) Fail("Value was Null", message); }
		public static void AreEqual<T>(T expected, T actual, string message = null) { if (!EqualityComparer<T>.Default.Equals(expected, actual)) Fail("Values are not equal. Expected: " + expected + " == " + actual, message); }
		public static void AreNotEqual<T>(T expected, T actual, string message = null) { if (EqualityComparer<T>.Default.Equals(expected, actual)) Fail("Values are equal. Expected: " + expected + " != " + actual, message); }
		public static void AreApproximatelyEqual(float expected, float actual, float tolerance = 1E-05f, string message = null) { if (Math.Abs(actual - expected) > tolerance) Fail("Values are not close enough. " + expected + " ~ " + actual, message); }
	}
}
