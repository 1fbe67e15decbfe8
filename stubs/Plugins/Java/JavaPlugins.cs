// Stand-in for the Java side of the Android plugins (GCM client and local notifications): each
// plugin class answers the static calls the game makes, as the plugin would.
using UnityEngine;

internal static class JavaPlugins
{
	internal static void CallStatic(string className, string methodName, object[] args)
	{
		Debug.Log("Java " + className + "." + methodName + "(" + string.Join(", ", args) + ")");
	}
}
