/*
 * Keeps partner login, logout, unregister and leaderboard buttons in step with the authentication
 * state. Awake wires each click to a partner switch, a confirmation popup or a leaderboard, and
 * subscribes to the static onChangeLoginState event. SyncLoginButtons is the single refresh path
 * that clicks, Start and SyncAllLoginButtons all reach; it shows or hides each button from Auth's
 * answers, updates the labels and repositions the table.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LoginButtons : MonoBehaviour {

	/// <summary>
	/// Legacy single-partner buttons stay wired in Awake and synced in SyncLoginButtons alongside
	/// partnerButtons; any left unassigned are skipped.
	/// </summary>
	[Obsolete("Use partnerButtons")]
	public UIButton fbLoginButton;

	[Obsolete("Use partnerButtons")]
	public UIButton okLoginButton;

	[Obsolete("Use partnerButtons")]
	public UIButton googleLoginButton;

	[Obsolete("Use partnerButtons")]
	public UIButton kakaoLoginButton;

	public List<PartnerLoginButton> partnerButtons;

	public UILabel CurrentAuthLong;

	public UILabel ClientId;

	public UIButton logoutButton;

	public UIButton unregisterButton;

	public UITable table;

	public UIButton leaderBoardsButton;

	public GameObject loginButtonPanel;

	public GameObject logoutButtonPanel;

	/// <summary>
	/// Invoked at the start of every SyncLoginButtons call, before any button changes.
	/// </summary>
	public Action callback;

	/// <summary>
	/// Set only through SetLevelConfig; OpenLeaderboards reads its campaign and index, so it must
	/// be set before that button is clicked.
	/// </summary>
	private LevelConfigAbstract currentLevel;

	private void LoginWithFb() {
		Integration.SwitchPaymentSystem(PartnerKind.Facebook);
		SyncLoginButtons();
	}

	private void LoginWithOk() {
		Integration.SwitchPaymentSystem(PartnerKind.OkAndroid);
		SyncLoginButtons();
	}

	private void LoginWithGoogle() {
		Integration.SwitchPaymentSystem(PartnerKind.GooglePlus);
		SyncLoginButtons();
	}

	private void LoginWithKakao() {
		Integration.SwitchPaymentSystem(PartnerKind.Kakao);
		SyncLoginButtons();
	}

	private void OnGooglePlusAuthenticated(bool success) {
		Debug.Log("OnGooglePlusAuthenticated: " + success);
		SyncLoginButtons();
	}

	public delegate void OnChangeLoginState();

	/// <summary>
	/// Static so SyncAllLoginButtons can refresh every live instance; each one adds itself in Awake
	/// and removes itself in OnDestroy.
	/// </summary>
	public static OnChangeLoginState onChangeLoginState;

	/// <summary>
	/// Toggles the button's GameObject active state; a null button is ignored.
	/// </summary>
	private static void SyncButton(UIButton uiButton, bool showButton) {
		if (uiButton != null) {
			if (showButton) {
				NGUITools.SetActiveSelf(uiButton.gameObject, true);
			} else {
				NGUITools.SetActiveSelf(uiButton.gameObject, false);
			}
		}
	}

	internal void SyncLoginButtons() {
		Debug.Log("Syncing login buttons...");
		if (this.callback != null) {
			this.callback();
		}
		foreach (var button in this.partnerButtons) {
			SyncButton(button.GetComponent<UIButton>(), Auth.CanLoginWith(button.partner));
		}
		SyncButton(fbLoginButton, Auth.CanLoginWithFacebook());
		SyncButton(okLoginButton, Auth.CanLoginWithOk());
		SyncButton(googleLoginButton, Auth.CanLoginWithGoogle());
		SyncButton(kakaoLoginButton, Auth.CanLoginWithKakao());
		SyncButton(leaderBoardsButton, Integration.EnabledLeaderboards());
		SyncButton(logoutButton, Auth.CanLogout());
		SyncButton(unregisterButton, Auth.CanUnregister());
		
		
		// Unity object truth test. The label fills the localized CurrentMembershipId template with
		// the partner name stored under a key built from the enum name, for example
		// PartnerKindFacebook for PartnerKind.Facebook.
		if (CurrentAuthLong)
			CurrentAuthLong.text = string.Format(Localization.Get("CurrentMembershipId"), Localization.Get("PartnerKind" + Auth.GetCurrentPartnerKind()));
		
		if (this.ClientId != null) {
			string partnerClientId = The.paymentService.GetClientIdToDisplay();
			// A null or empty client id shows as three dots rather than a blank label.
			if (String.IsNullOrEmpty(partnerClientId)) {
				this.ClientId.text = "...";
			} else {
				this.ClientId.text = partnerClientId;
			}
		}
		
		// The two panels are always set opposite: the login panel while Auth.CanLogin holds, the
		// logout panel otherwise; both only when loginButtonPanel is assigned.
		if (loginButtonPanel != null) {
			if (Auth.CanLogin()) {
				NGUITools.SetActiveSelf(loginButtonPanel, true);
				NGUITools.SetActiveSelf(logoutButtonPanel, false);
			} else {
				NGUITools.SetActiveSelf(loginButtonPanel, false);
				NGUITools.SetActiveSelf(logoutButtonPanel, true);
			}
		}

		if (table != null) {
			table.Reposition();
		}
	}

	void Start() {
		this.SyncLoginButtons();
	}

	void Awake()
	{
		foreach (var button in this.partnerButtons) {
			if (button != null) {
				// Each handler captures its own local copy so it switches to that button's
				// partner; ManualAwake runs before the button's click list is replaced.
				PartnerLoginButton buttonCopy = button;
				button.ManualAwake();
				EventDelegate.Set(button.button.onClick, delegate {
					Debug.Log("Switch to " + buttonCopy.partner);
					Integration.SwitchPaymentSystem(buttonCopy.partner);
					SyncLoginButtons();
				});
			}
		}
		if (fbLoginButton != null) {
			EventDelegate.Set(fbLoginButton.onClick, LoginWithFb);
		}
		if (okLoginButton != null) {
			EventDelegate.Set(okLoginButton.onClick, LoginWithOk);
		}
		if (googleLoginButton != null) {
			EventDelegate.Set(googleLoginButton.onClick, LoginWithGoogle);
		}
		if (kakaoLoginButton != null) {
			EventDelegate.Set (kakaoLoginButton.onClick, LoginWithKakao);
		}
		if (leaderBoardsButton != null) {
			EventDelegate.Set(leaderBoardsButton.onClick, OpenLeaderboards);
		}
		if (logoutButton != null) {
			EventDelegate.Set(logoutButton.onClick, Logout);
		}
		if (unregisterButton != null) {
			EventDelegate.Set(unregisterButton.onClick, Unregister);
		}

		Debug.Log("Adding login sync function");
		onChangeLoginState += SyncLoginButtons;
	}

	private void Logout() {
		// Only the Yes choice logs out, refreshes the buttons and loads the menu; the No choice
		// passes a null action.
		SmallItemPopup.ShowPopup(IconsHelper.Get (Icons.Warning, IconSize.Normal), Localization.Get("PopupTitleWarning"), Localization.Get("LogoutConfirmPopup"), Localization.Get("ConfirmButtonYes"), delegate {
			Auth.Logout();
			SyncLoginButtons();
			ClosePopup();
		}, Localization.Get("ConfirmButtonNo"), null);
	}

	private void Unregister() {
		// Same confirmation flow as Logout, but the Yes choice unregisters.
		SmallItemPopup.ShowPopup(IconsHelper.Get (Icons.Warning, IconSize.Normal), Localization.Get("PopupTitleWarning"), Localization.Get("UnregisterConfirmPopup"), Localization.Get("ConfirmButtonYes"), delegate {
			Auth.Unregister();
			SyncLoginButtons();
			ClosePopup();
		}, Localization.Get("ConfirmButtonNo"), null);
	}

	private void ClosePopup() {
		The.scenesLogic.LoadMenu();
	}

	void OnDestroy()
	{
		onChangeLoginState -= SyncLoginButtons;
	}

	/// <summary>
	/// Refreshes the config panel and the leaderboard and achievement buttons, then every
	/// subscribed LoginButtons instance; the null check covers having no subscribers.
	/// </summary>
	public static void SyncAllLoginButtons() {
		ConfigPanel.Sync();
		LeaderboardsButton.SyncInstance();
		AchievementsButton.SyncInstance();
		if (onChangeLoginState != null) {
			onChangeLoginState();
		}
	}

	/// <summary>
	/// Hides partner and legacy login buttons and both panels; logout, unregister and leaderboard
	/// buttons keep their state.
	/// </summary>
	public void HideAllButtons() {
		foreach (var button in this.partnerButtons) {
			if (button != null) {
				NGUITools.SetActiveSelf(button.gameObject, false);
			}
		}
		if (fbLoginButton != null) {
			NGUITools.SetActiveSelf(fbLoginButton.gameObject, false);
		}
		if (googleLoginButton != null) {
			NGUITools.SetActiveSelf(googleLoginButton.gameObject, false);
		}
		if (okLoginButton != null) {
			NGUITools.SetActiveSelf(okLoginButton.gameObject, false);
		}
		if (kakaoLoginButton != null) {
			NGUITools.SetActiveSelf(kakaoLoginButton.gameObject, false);
		}
		if (loginButtonPanel != null) {
			NGUITools.SetActiveSelf(loginButtonPanel, false);
		}
		if (logoutButtonPanel != null) {
			NGUITools.SetActiveSelf(logoutButtonPanel, false);
		}
	}

	void OpenLeaderboards() {
		Debug.Log("Opening leaderboards for:"+currentLevel);

		Integration.ShowLeaderboard(this.currentLevel.Campaign, this.currentLevel.Index); 
	}

	public void SetLevelConfig(LevelConfigAbstract levelConfig) {
		this.currentLevel = levelConfig;
	}
}
