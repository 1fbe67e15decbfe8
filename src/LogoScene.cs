/*
 * Shows a splash logo once per run, then hands over to the loader. Awake hides the object unless
 * the partner is Nopay and the static shown flag is unset. Start loads an image from disk with
 * WWW; SetTexture fades it in and out, and StartTweeners shrinks the loader, fades the logo, plays
 * an optional sound and deactivates the object.
 */
using UnityEngine;
using System.Collections;

public class LogoScene : Script
{
	public UITexture Logo;
	public UITweener afterTweenerStart1;
	public AudioClip afterSound;
	public GameObject loader;
	public Texture2D fallbackTexture;

	static bool shown = false;

	public void ResizeScreen()
	{
		GuiBase.UpdateResizeKoef();
	}
	
	void LogoSceneManualStart()
	{	
		if (GuiBase.screenManager != null) {
			GuiBase.screenManager.onScreenSizeChanged += ResizeScreen;
			GuiBase.CheckOrAddUIRoot();
			GuiBase.screenManager.ResizeScreen();
		}
	}

	void OnDestroy()
	{
		if (GuiBase.screenManager != null) {
			GuiBase.screenManager.onScreenSizeChanged -= ResizeScreen;
		}
	}

	void Awake() {
		if (Auth.GetCurrentPartnerKind() != PartnerKind.Nopay) {
			NGUITools.SetActiveSelf(gameObject, false);
		}
		if (shown) {
			NGUITools.SetActiveSelf(gameObject, false);
		}

		Logo.color = Color.black;
	}
	
	void Start()
	{
		if (!shown) {
			shown = true;
			LogoSceneManualStart();
			string url;
			string dataPath = Application.dataPath;
			// Application.dataPath lies inside the app bundle on macOS and in the _Data folder on
			// Windows, so the logo folder is looked up beside the application.
			if (Application.platform == RuntimePlatform.OSXPlayer) {
				dataPath += "/../../";
			} else if (Application.platform == RuntimePlatform.WindowsPlayer) {
				dataPath += "/../";
			}
			if (Application.isEditor) {
				url = "file://" + dataPath + "/SplashScreens/iPadHighResPortraitSplashScreen1536x2048.png";
			} else {
				url = "file://" + dataPath + "/logo/logo.jpg";
			}
			Debug.Log ("LogoScene: " + url);
			StartCoroutine (StartDownload (url));
		}
	}

	IEnumerator StartDownload(string photo) {
		Debug.Log("StartDownload: " + photo);
		WWW www = new WWW(photo);
		yield return www;
		Debug.Log("FiishDownload: " + photo + " " + www.error);
		// On a load error the fallback texture takes the same fade path; without one the closing
		// tweens start at once.
		if (www.error != null) {
			print(www.error);
			www.Dispose();
			if (fallbackTexture != null) {
				SetTexture(fallbackTexture);
			} else {
				StartTweeners();
			}
		} else {
			Texture2D texture = www.texture;
			if (texture != null) {
				SetTexture(texture);
			}
			www.Dispose();
		}
	}

	private void SetTexture(Texture2D texture) {
		Logo.mainTexture = texture;
		// Fades in over one second; its one-shot finish handler fades back to black over one
		// second after a five-second delay, then runs StartTweeners, about seven seconds in all.
		TweenColor fadeIn = TweenColor.Begin(Logo.gameObject, 1, Color.white);
		fadeIn.from = Color.black;
		
		EventDelegate.Set(fadeIn.onFinished, delegate() {
			TweenColor fadeOut = TweenColor.Begin(Logo.gameObject, 1, Color.black);
			fadeOut.delay = 5;
			EventDelegate.Set(fadeOut.onFinished, StartTweeners, true);
		}, true);
	}

	private void StartTweeners ()
	{
		TweenScale tScale = TweenScale.Begin (loader, 2, Vector3.zero);
		tScale.method = UITweener.Method.EaseIn;

		TweenAlpha talpha = TweenAlpha.Begin (Logo.gameObject, 1, 0);
		talpha.delay = 1;
		
		EventDelegate.Set(talpha.onFinished, delegate() {
			NGUITools.SetActiveSelf(gameObject, false);
		}, true);
		
		if(afterTweenerStart1 != null) {
			afterTweenerStart1.ResetToBeginning();
			afterTweenerStart1.PlayForward();
		}
		
		if(afterSound!=null) {
			// Delays the sound two seconds, matching the loader's two-second scale-down.
			UIUtils.SetTimeout(delegate () {
				NGUITools.PlaySound(afterSound);
			}, 2000, "StartTweenersLogoScene", true, false);
		}
	}
}
