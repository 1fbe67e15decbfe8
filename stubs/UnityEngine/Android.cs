// Stand-in for the Unity engine's bridge to Android's Java classes. There is no Java here: a static
// call goes to the Java-side stand-ins of the plugins in stubs/Plugins/Java.
using System;

namespace UnityEngine
{
	public class AndroidJavaObject : IDisposable
	{
		protected readonly string className;

		public AndroidJavaObject(string className)
		{
			this.className = className;
		}

		public void CallStatic(string methodName, params object[] args)
		{
			JavaPlugins.CallStatic(className, methodName, args);
		}

		public void Dispose()
		{
		}
	}

	public class AndroidJavaClass : AndroidJavaObject
	{
		public AndroidJavaClass(string className) : base(className)
		{
		}
	}

	public static class AndroidJNIHelper
	{
		public static bool debug { get; set; }
	}
}
