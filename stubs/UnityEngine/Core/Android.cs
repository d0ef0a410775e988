// The engine's stand-in: AndroidJavaObject/AndroidJavaClass. There is no Java VM in this host: the one Java
// object graph it answers is the Unity player's activity with its package (name and versionCode, the
// installed package's version code, which the start or a test may set); any other use fails plainly.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		public static int packageVersionCode = 100;
		protected static Exception NoJava() { return new PlatformNotSupportedException("Java interop (AndroidJavaObject) is only available on Android."); }
		internal Dictionary<string, Func<object>> m_Members;
		public AndroidJavaObject(string className, params object[] args) { throw NoJava(); }
		protected AndroidJavaObject() { }
		internal static AndroidJavaObject With(Dictionary<string, Func<object>> members) { return new AndroidJavaObject { m_Members = members }; }
		T Member<T>(string name)
		{
			Func<object> member;
			if (m_Members == null || !m_Members.TryGetValue(name, out member)) throw NoJava();
			return (T)member();
		}
		public void Call(string methodName, params object[] args) { throw NoJava(); }
		public T Call<T>(string methodName, params object[] args) { return Member<T>(methodName); }
		public T CallStatic<T>(string methodName, params object[] args) { return Member<T>(methodName); }
		public T Get<T>(string fieldName) { return Member<T>(fieldName); }
		public T GetStatic<T>(string fieldName) { return Member<T>(fieldName); }
		public void Dispose() { }
	}
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
		{
			if (className != "com.unity3d.player.UnityPlayer") throw NoJava();
			var packageInfo = With(new Dictionary<string, Func<object>> { { "versionCode", () => packageVersionCode } });
			var packageManager = With(new Dictionary<string, Func<object>> { { "getPackageInfo", () => packageInfo } });
			var activity = With(new Dictionary<string, Func<object>> { { "getPackageManager", () => packageManager }, { "getPackageName", () => Application.bundleIdentifier } });
			m_Members = new Dictionary<string, Func<object>> { { "currentActivity", () => activity } };
		}
	}
}
