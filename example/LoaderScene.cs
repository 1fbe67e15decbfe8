/*
 * Builds the Loader scene: a selector with four platform loaders, each a LoaderLogic on its own
 * child. It also adds a logo object with its texture, loader sprite and fallback texture, and a
 * separate splash object with its own sprite.
 */
using UnityEngine;

/// <summary>The objects of the Loader scene.</summary>
internal static class LoaderScene
{
	internal static void Build()
	{
		var selector = new GameObject("LoaderSelector").AddComponent<LoaderSelector>();
		// Loader parents each new object under the selector and returns the component that the
		// selector's field expects.
		selector.androidLoader = Loader(selector, "AndroidLoader");
		selector.pcLoader = Loader(selector, "PcLoader");
		selector.webLoader = Loader(selector, "WebLoader");
		selector.flashLoader = Loader(selector, "FlashLoader");

		// The splash is kept through scene loads, so it plays on over the world map once activated.
		var logoScene = new GameObject("LogoScene").AddComponent<LogoScene>();
		Object.DontDestroyOnLoad(logoScene);
		logoScene.Logo = Child(logoScene.gameObject, "Logo").AddComponent<UITexture>();
		logoScene.loader = Child(logoScene.gameObject, "Loader");
		logoScene.loader.AddComponent<UISprite>().spriteName = "loader";
		// The logo's fallback is a zero-sized texture named logo_fallback.
		logoScene.fallbackTexture = new Texture2D(0, 0) { name = "logo_fallback" };

		// This object stays outside the selector and is not referenced by it or by the logo.
		var zenmerex = new GameObject("ZenmerexLoader");
		zenmerex.AddComponent<ZenmerexLoaderFake>();
		Child(zenmerex, "Splash").AddComponent<UISprite>().spriteName = "zenmerex";
	}

	private static LoaderLogic Loader(LoaderSelector selector, string name)
	{
		var go = new GameObject(name);
		go.transform.parent = selector.transform;
		return go.AddComponent<LoaderLogic>();
	}

	private static GameObject Child(GameObject parent, string name)
	{
		var go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}
}
