using UnityEngine;

/// <summary>The objects of the Loader scene.</summary>
internal static class LoaderScene
{
	internal static void Build()
	{
		var selector = new GameObject("LoaderSelector").AddComponent<LoaderSelector>();
		selector.androidLoader = Loader(selector, "AndroidLoader");
		selector.pcLoader = Loader(selector, "PcLoader");
		selector.webLoader = Loader(selector, "WebLoader");
		selector.flashLoader = Loader(selector, "FlashLoader");
	}

	private static LoaderLogic Loader(LoaderSelector selector, string name)
	{
		var go = new GameObject(name);
		go.transform.parent = selector.transform;
		return go.AddComponent<LoaderLogic>();
	}
}
