// The engine's stand-in: AndroidJavaObject/AndroidJavaClass. There is no Java VM in this host, so any use fails plainly.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		protected static Exception NoJava() { return new PlatformNotSupportedException("Java interop (AndroidJavaObject) is only available on Android."); }
		public AndroidJavaObject(string className, params object[] args) { throw NoJava(); }
		protected AndroidJavaObject() { }
		public void Call(string methodName, params object[] args) { throw NoJava(); }
		public T Call<T>(string methodName, params object[] args) { throw NoJava(); }
		public T CallStatic<T>(string methodName, params object[] args) { throw NoJava(); }
		public T Get<T>(string fieldName) { throw NoJava(); }
		public T GetStatic<T>(string fieldName) { throw NoJava(); }
		public void Dispose() { }
	}
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) { throw NoJava(); }
	}
}
