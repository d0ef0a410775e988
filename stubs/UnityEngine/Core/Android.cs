// The engine's stand-in: AndroidJavaObject/AndroidJavaClass. There is no Java VM in this host: the one Java
// object graph it answers is the Unity player's activity with its package (name and versionCode, the
// installed package's version code, which the start or a test may set), and a mail intent that the
// activity's startActivity prints instead of handing it to a mail app; any other use fails plainly.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		public static int packageVersionCode = 100;
		protected static Exception NoJava() { return new PlatformNotSupportedException("Java interop (AndroidJavaObject) is only available on Android."); }
		internal Dictionary<string, Func<object[], object>> m_Members;
		public AndroidJavaObject(string className, params object[] args)
		{
			if (className != "android.content.Intent") throw NoJava();
			var extras = new Dictionary<string, object>();
			Func<string, Func<object[], object>> put = key => a => { extras[key ?? (string)a[0]] = key == null ? a[1] : a[0]; return this; };
			m_Members = new Dictionary<string, Func<object[], object>> { { "setAction", put("action") }, { "setType", put("type") }, { "putExtra", put(null) },
				{ "toString", a => string.Join(", ", extras.Select(e => e.Key + "=" + (e.Value is string[] ? string.Join(";", (string[])e.Value) : e.Value))) } };
		}
		protected AndroidJavaObject() { }
		internal static AndroidJavaObject With(Dictionary<string, Func<object[], object>> members) { return new AndroidJavaObject { m_Members = members }; }
		T Member<T>(string name, params object[] args)
		{
			Func<object[], object> member;
			if (m_Members == null || !m_Members.TryGetValue(name, out member)) throw NoJava();
			return (T)member(args);
		}
		public void Call(string methodName, params object[] args) { Member<object>(methodName, args); }
		public T Call<T>(string methodName, params object[] args) { return Member<T>(methodName, args); }
		public T CallStatic<T>(string methodName, params object[] args) { return Member<T>(methodName, args); }
		public T Get<T>(string fieldName) { return Member<T>(fieldName); }
		public T GetStatic<T>(string fieldName) { return Member<T>(fieldName); }
		public void Dispose() { }
	}
	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className)
		{
			if (className == "android.content.Intent")
			{
				m_Members = new[] { "ACTION_SEND", "EXTRA_EMAIL", "EXTRA_SUBJECT", "EXTRA_TEXT" }.ToDictionary(n => n, n => (Func<object[], object>)(a => n));
				m_Members["createChooser"] = a => a[0];
				return;
			}
			if (className != "com.unity3d.player.UnityPlayer") throw NoJava();
			var packageInfo = With(new Dictionary<string, Func<object[], object>> { { "versionCode", a => packageVersionCode } });
			var packageManager = With(new Dictionary<string, Func<object[], object>> { { "getPackageInfo", a => packageInfo } });
			var activity = With(new Dictionary<string, Func<object[], object>> { { "getPackageManager", a => packageManager }, { "getPackageName", a => Application.bundleIdentifier },
				{ "startActivity", a => { Debug.Log("startActivity: " + ((AndroidJavaObject)a[0]).Call<string>("toString")); return null; } } });
			m_Members = new Dictionary<string, Func<object[], object>> { { "currentActivity", a => activity } };
		}
	}
}
