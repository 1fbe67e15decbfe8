/*
 * Shows a popup for a locked campaign, comparing the player's rubies, friends and stars with the
 * campaign's requirements and offering buttons to earn or buy what is missing. ShowPopup is the
 * entry point: SetCampaign must run before InitButtons, because it stores the campaign and
 * requirements that the click handlers later read. The stored onCheckBuy callback runs after
 * ClosePopupAndRecheck cancels the popup, so the caller can check the unlock again. When the ruby
 * shop closes, UpdateRubiesAndFriends either refreshes the labels or closes the popup if the
 * requirements are no longer unmet.
 */
using UnityEngine;
using System;

public class CampaignUnlockPopup : IngamePopup
{
	public UILabel PopupName;
	public UILabel PopupDescr;
	public UIButton RubyButton;
	public UIButton VipButton;
	public UIButton StarsButton;
	public UIButton InviteFriendsButton;
	public UIButton BuyCampaignButton;
	public UILabel vipButtonLabel;
	public UILabel friendsPanelName;
	public UILabel friendsPanelDescr;
	public InviteButtons inviteButtons;
	public UILabel rubyPanelName;
	public UILabel rubyPanelDescr;
	public UILabel starPanelName;
	public UILabel starPanelDescr;
	public UILabel buyCampaignsDescr;

	/// <summary>
	/// Both are set by SetCampaign; BuyCampaign reads the artifact kind from levelRequirements.
	/// </summary>
	Campaign currentCampaign;
	LevelRequirements levelRequirements;
	public UI2DSprite unitTexture;

	/// <summary>
	/// Supplied by ShowPopup and called only from ClosePopupAndRecheck.
	/// </summary>
	System.Action onCheckBuy;

	/// <summary>
	/// Runs as the ruby shop's callback. It reads the requirements again from the campaign setup
	/// instead of the stored field. Any unlock state other than RequirementsNotMet closes the popup
	/// and runs the recheck.
	/// </summary>
	void UpdateRubiesAndFriends()
	{
		Debug.Log(ProgressLogic.GetCampaignUnlockState(currentCampaign));

		if (ProgressLogic.GetCampaignUnlockState(currentCampaign) == UnlockState.RequirementsNotMet)
		{
			// This local shadows the field of the same name, so the stored requirements are left
			// unchanged.
			LevelRequirements levelRequirements = The.campaignSetup.GetCampaign(currentCampaign).campaignRequirements;
			if (levelRequirements.IsRuby())
			{
				rubyPanelName.text = string.Format(Localization.Get("rubyPanelName"), Wealth.Get(WealthType.RUBIES), levelRequirements.GetRuby());
				rubyPanelDescr.text = string.Format(Localization.Get("rubyPanelDescr"), levelRequirements.GetRuby());
			}

			if (levelRequirements.IsFriends())
			{
				friendsPanelName.text = string.Format(Localization.Get("friendsPanelName"), Friends.GetFriendsCount(), levelRequirements.GetFriends());
				friendsPanelDescr.text = string.Format(Localization.Get("friendsPanelDescr"), levelRequirements.GetFriends());
			}

			if (levelRequirements.IsStars())
			{
				starPanelName.text = string.Format(Localization.Get("starsPanelName"), ProgressLogic.GetTotalStars(), levelRequirements.GetStars());
				starPanelDescr.text = string.Format(Localization.Get("starsPanelDescr"), levelRequirements.GetStars());
			}
		}
		else
		{
			ClosePopupAndRecheck();
		}
	}

	/// <summary>
	/// The popup is cancelled before the callback runs; a null callback is skipped.
	/// </summary>
	void ClosePopupAndRecheck()
	{
		Cancel();
		if (onCheckBuy != null)
		{
			onCheckBuy();
		}
	}

	internal void SetCampaign(Campaign campaign)
	{
		currentCampaign = campaign;
		// This empty default lets the label code below run even when the campaign is missing from
		// the setup or its config is null. In those cases only errors are logged.
		levelRequirements = new LevelRequirements();

		if (! The.campaignSetup.HasCampaign(currentCampaign))
		{
			Debug.LogError("CampaignSetup not contains:"+currentCampaign);
		} else
		{
			CampaignConfig campaignConfig = The.campaignSetup.GetCampaign(currentCampaign);
			if (campaignConfig == null)
			{
				Debug.LogError("campaignConfig is null");
			} else
			{
				levelRequirements = The.campaignSetup.GetCampaign(currentCampaign).campaignRequirements;	
			}

		}

		if (levelRequirements.IsRuby())
		{
			rubyPanelName.text = string.Format(Localization.Get("rubyPanelName"), Wealth.Get(WealthType.RUBIES), levelRequirements.GetRuby());
			rubyPanelDescr.text = string.Format(Localization.Get("rubyPanelDescr"), levelRequirements.GetRuby());
		}

		if (levelRequirements.IsFriends())
		{
			friendsPanelName.text = string.Format(Localization.Get("friendsPanelName"), Friends.GetFriendsCount(), levelRequirements.GetFriends());
			friendsPanelDescr.text = string.Format(Localization.Get("friendsPanelDescr"), levelRequirements.GetFriends());
		}
		
		if (levelRequirements.IsStars())
		{
			starPanelName.text = string.Format(Localization.Get("starsPanelName"), ProgressLogic.GetTotalStars(), levelRequirements.GetStars());
			starPanelDescr.text = string.Format(Localization.Get("starsPanelDescr"), levelRequirements.GetStars());
		}


		// Price text is written only for an UnlockerRuby artifact requirement. For example, a
		// price of 50 gives "50 [ruby]" as the format argument.
		if (levelRequirements.IsArtifact() && levelRequirements.GetArtifact() == ArtifactKind.UnlockerRuby)
		{
			buyCampaignsDescr.text = string.Format(Localization.Get("buyCampaignsDescr"), The.rubySetup.CampaignUnlockerPrice+" [ruby]");
		}
		
		
		// The unit image is optional; the campaign's race is mapped to a monster kind to pick the
		// picture.
		if (unitTexture != null)
		{
			MonsterKind unitKind = Races.RaceMonster(The.campaignSetup.GetCampaign(campaign).Race);
			SetUnitTexture(unitTexture, unitKind);
		}
	}

	/// <summary>
	/// The tween factor is reset to 0 before playing forward, so the slide-in restarts from the
	/// beginning each time the popup opens.
	/// </summary>
	public void SetUnitTexture(UI2DSprite unitTexture, MonsterKind unitMonsterKind)
	{
		VersusImages.SetTexture(unitTexture, ref unitMonsterKind, VersusImageKind.Small);

		TweenPosition tween = unitTexture.GetComponent<TweenPosition>();
		if (tween != null)
		{
			tween.tweenFactor = 0;
			tween.PlayForward();

			tween.enabled = true;
		}
	}

	/// <summary>
	/// A failed ruby purchase opens the shop. onCompleted runs only when the purchase succeeds and
	/// the campaign then meets its requirements. The button handler passes no callback.
	/// </summary>
	private void BuyCampaign(Action onCompleted = null)
	{
		if (Wealth.BuyArtifactForRubies(The.rubySetup.CampaignUnlockerPrice, levelRequirements.GetArtifact()))
		{
			if (Fits(currentCampaign))
			{
				if (onCompleted != null) onCompleted();
			}
		}
		else // Not enough rubies
		{
			BuyScreenNew.ShowPopup();
		}
	}

	void InviteFriends()
	{
		InviteFriendsPopup.ShowPopup();
	}

	
	/// <summary>
	/// Login takes priority over inviting directly. In every branch the popup closes and the
	/// recheck runs right away, without waiting for the login or invite popups.
	/// </summary>
	void Invite()
	{
		if (Auth.CanLogin())
		{
			LoginPopup.ShowPopup(InviteFriends);
		}
		else if (Friends.IsFriendsSupported())
		{
			InviteFriends();
		}
		else
		{
			Debug.LogError("Leaderboards disabled/Friends disabled/Login disabled");
            ConfirmPopup.ShowPopup("Friends not supported!", null);
		}

		ClosePopupAndRecheck();
	}

	/// <summary>
	/// inviteButtons is generated once and then re-synced on every call. EventDelegate.Set replaces
	/// a button's existing handlers, so showing the popup again does not stack duplicate clicks.
	/// </summary>
	void InitButtons()
	{
		if (inviteButtons == null)
		{
			inviteButtons = InviteButtons.Generate(gameObject, InviteFriendsButton, Invite);
		}
		inviteButtons.SyncInviteButton(Invite);

		if (BuyCampaignButton != null)
		{
			EventDelegate.Set(BuyCampaignButton.onClick, delegate {
				BuyCampaign();
			});
		}
		
		if (RubyButton != null)
		{
			EventDelegate.Set(RubyButton.onClick, delegate {
				BuyScreenNew.ShowPopup(UpdateRubiesAndFriends);
			});
		}
		
		if (VipButton != null)
		{
			EventDelegate.Set(VipButton.onClick, delegate {
				// The popup closes and the recheck runs immediately after the purchase call.
				Payments.Purchase(PurchaseKind.premium_account);
				ClosePopupAndRecheck();
			});
		}
		
		if (StarsButton != null)
		{
			EventDelegate.Set(StarsButton.onClick, delegate
			                  {
				Debug.Log("Loading first incomplete level - earn more stars!");
				The.scenesLogic.LoadIncompletedLevel();	
			});
		}
	}
	
	public static bool PopupExists()
	{
		return PrefabLibrary.PopupExists( typeof( CampaignUnlockPopup ) );
	}
	
	/// <summary>
	/// forced shows the popup even when the campaign already meets its requirements; otherwise that
	/// case only logs a message.
	/// </summary>
	public static void ShowPopup( Campaign campaign, System.Action onCheckBuy, System.Action onClose, bool forced = false )
	{
		if (!Fits(campaign)) // CAMPAIGN IS LOCKED
		{
			Debug.Log("Show campaitn locked Popup for campaign:"+campaign);
			CampaignUnlockPopup popup = PrefabLibrary.GetPreloadedPopup( typeof( CampaignUnlockPopup ) ) as CampaignUnlockPopup;
			//IMPORTANT!!!
			popup.SetCampaign(campaign);
			popup.onCheckBuy = onCheckBuy;

			popup.onClose = onClose;
			
			popup.InitButtons();
			
			popup.StartAnimation();
		} else 
		{
			if (forced)
			{
				Debug.Log("Forced: Show campaitn locked Popup for campaign:"+campaign);
				CampaignUnlockPopup popup = PrefabLibrary.GetPreloadedPopup( typeof( CampaignUnlockPopup ) ) as CampaignUnlockPopup;
				//IMPORTANT!!!
				popup.SetCampaign(campaign);
				popup.onCheckBuy = onCheckBuy;
				
				popup.onClose = onClose;
				
				popup.InitButtons();
				
				popup.StartAnimation();
			}else
			{
				Debug.Log("Campaign already fits level requirements! How did i get there?");
			}


		}
	}

	/// <summary>
	/// A campaign missing from the setup, or one with a null config, counts as not fitting, so
	/// ShowPopup treats it as locked.
	/// </summary>
	static bool Fits(Campaign currentCampaign){

		if (!The.campaignSetup.HasCampaign(currentCampaign))
		{
			UnityEngine.Debug.LogError("CampaignSetup not contains:"+currentCampaign);
			return false;
		} 

		CampaignConfig campaignConfig = The.campaignSetup.GetCampaign(currentCampaign);
		if (campaignConfig == null)
		{
			Debug.LogError("campaignConfig is null");
			return false;
		} 
		
		LevelRequirements lr = campaignConfig.campaignRequirements;
		return lr.Fits(currentCampaign, 1);

	}
}
