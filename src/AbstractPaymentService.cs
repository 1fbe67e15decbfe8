/*
 * Base behaviour for a partner-specific payment and social integration. Subclasses supply the
 * authentication, purchase, friend and language hooks, and this class provides defaults read from
 * the current partner config. Init builds the ruby pack lists that the two pack getters return, so
 * those getters give null until it has run. RequestAuthCoroutine posts an AuthRequest and passes
 * error answers to RequestAuthCoroutineCheckError. When a token arrives, it fills the global Auth
 * state, calls OnAuthorized and registers push messaging. The loginCredentialsWrong flag carries a
 * rejected login from one run of the coroutine into the next.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public abstract class AbstractPaymentService : MonoBehaviour
{
	/// <summary>
	/// Packs offered in the shop: every priced kind except premium_account and no_ads whose price
	/// entry is not hidden. Null until InitRubiesForSell runs.
	/// </summary>
	private PurchaseKind[] rubiesForSell;
	/// <summary>
	/// The same kinds as rubiesForSell, hidden ones included.
	/// </summary>
	private PurchaseKind[] allRubies;
	/// <summary>
	/// Returned unchanged by GetClientName; empty until other code assigns it.
	/// </summary>
	internal string playerName = string.Empty;
	/// <summary>
	/// Set when the server rejects the credentials. On the next first-attempt token,
	/// RequestAuthCoroutine reports a failed login instead of success and clears this flag.
	/// </summary>
	private bool loginCredentialsWrong;

	public virtual PartnerKind GetCurrentPartnerKind()
	{
		return The.partnerSetup.partner;
	}

	/// <summary>
	/// An override that skips this base call and InitRubiesForSell leaves both pack getters
	/// returning null.
	/// </summary>
	public virtual void Init( string userid )
	{
		InitRubiesForSell();
	}
	public abstract AuthRequest GetAuthRequest();
	public abstract void Auth( string userID );
	public abstract void InviteFriends( List<FriendInfo> friendList );
	public abstract string GetPartnerName();
	public abstract void OverwriteUserId( string userid );
	public abstract void Purchase( PurchaseKind type );
	public abstract void OnFirstRun();
	public abstract void SyncFriends( string syncData );
	public abstract void OnAuthorized();

	public abstract Language GetDefaultLanguage();

	public virtual void Logout()
	{
		Debug.Log( "Logout from current social integration in Abstract service" );
	}

	public virtual bool CanPlay()
	{
		return true;
	}

	public virtual List<FriendInfo> GetInvitableFriends()
	{
		return null;
	}

	public virtual bool CanInvite( string uid )
	{
		return true;
	}

	
	/// <summary>
	/// Follows the enumeration order of the prices dictionary. For example, prices for a visible
	/// pack A, a hidden pack B and no_ads give allRubies [A, B] and rubiesForSell [A].
	/// </summary>
	internal void InitRubiesForSell()
	{
		List<PurchaseKind> forSellList = new List<PurchaseKind>(),
			allList = new List<PurchaseKind>();

		foreach ( var pair in The.partnerSetup.currentPartnerConfig.prices )
		{
			if ( pair.Key == PurchaseKind.premium_account || pair.Key == PurchaseKind.no_ads )
				continue;

			allList.Add( pair.Key );
			if ( !pair.Value.hidden ) forSellList.Add( pair.Key );
		}

		rubiesForSell = forSellList.ToArray();
		allRubies = allList.ToArray();
	}

	public abstract string GetClientId();

	public abstract void OnWealthChanged( WealthType type, int newValue, int delta, TransactionType txType, DateTime updateTime );

	public virtual string GetPartnerUrl()
	{
		return LanguageUtils.GetFullUrlWithLanguage();
	}

	public virtual string GetItemPriceLocalized( PurchaseKind kind )
	{
		return GetItemPrice( kind );
	}

	public IEnumerator RequestAuthCoroutine( AuthRequest request )
	{
		Debug.Log( "RequestAuthCoroutine: " + GetType() );
		yield return new WaitForSeconds( 0.1f );
		WWWRequest auth = WWWRequestEncoder.EncodeRequestWWWPost( request );

		// A null encoding means nothing can be sent, so the game is released to go on without a
		// server login.
		if ( auth == null )
		{
			global::Auth.SetReady();
			Debug.Log( "Auth = null, Auth.SetReady() is true" );
			yield break;
		}

		Debug.Log( "Auth was not null, continuing RequestAuthCoroutine" );
		// The elapsed time only feeds the log line after decoding.
		float startTime = Time.time;
		yield return StartCoroutine( auth.www.WaitForResponse() );
		float elapsedTime = Time.time - startTime;

		LoginToken loginToken = null;
		try
		{
			// A transport failure is rethrown as a plain Exception so that the general catch
			// handles it, loginToken stays null and the retry path runs.
			if ( auth.www.exception != null )
				throw new Exception( "Connection problems: " + auth.www.exception );

			Debug.Log( "AUTH RESPONSE received" );
			loginToken = WWWRequestEncoder.DecodeResponse<LoginToken>( auth, LoginToken.Deserialize );
			Debug.LogWarning( Time.time + ": (" + elapsedTime + ") response received. DeviceID: " + GlobalSetup.deviceID );
		}
		catch ( ErrorException ex )
		{
			Debug.LogWarning( Time.time + ": Error" + ex );

			StatisticCollector.Error( LogType.Error, ex.error, "RequestAuthCoroutine", true );

			// A handled error ends the coroutine. An unhandled one such as "Signature is wrong"
			// releases the game and leaves loginToken null, so the retry loop takes over.
			if ( RequestAuthCoroutineCheckError( request, ex ) )
				yield break;
			else
				global::Auth.SetReady();
		}
		catch ( Exception ex )
		{
			Debug.LogError( "Error while connecting:" + ex );
			// Other failures turn off the global fallback and also fall through to the retry loop
			// with no token.
			HTTP.Request.wwwGlobalFallback = false;
		}

		if ( loginToken != null )
		{
			global::Auth.currentAuth = new AuthData( loginToken.loginToken );
			global::Auth.loginData = new LoginData( loginToken );
			AllLevels.instance.OnConnectedToServer();

			// An earlier run stopped on rejected credentials, so this token is reported once as a
			// failed login before the service continues as authorized.
			if ( loginCredentialsWrong )
			{
				loginCredentialsWrong = false;
				IntegrationCallbacks.OnLoginFailed( "LoginCredentialsWrong" );
			}
			else
			{
				Integration.OnAuthorizationSuccessSaveReady();
			}

			OnAuthorized();
			GCMBridge.Register();
			if ( The.progress != null )
			{
				Debug.Log( "Migrate stars from OnAuthorized()" );
				The.progress.MigrateStars();
			}
		}
		else
		{
			// When offline, the player is let in at once; when online, the game is released only
			// after the first failed retry.
			if ( Application.internetReachability == NetworkReachability.NotReachable )
				global::Auth.SetReady(); // switching network, let the player in

			yield return new WaitForSeconds( 1 );

			// Runs until a token arrives or a handled error stops it. Each failed round releases
			// the game and waits 60 seconds before posting again.
			while ( true )
			{
				auth = WWWRequestEncoder.EncodeRequestWWWPost( request );
				yield return StartCoroutine( auth.www.WaitForResponse() );
				if ( auth.www.exception == null )
				{
					ErrorException error = null;
					try
					{
						loginToken = WWWRequestEncoder.DecodeResponse<LoginToken>( auth, LoginToken.Deserialize );
					}
					catch ( ErrorException ex )
					{
						error = ex;
					}
					// An error answer is handled as on the first attempt; a handled one ends the retries.
					if ( error != null && RequestAuthCoroutineCheckError( request, error ) )
						yield break;
					// The same setup as a first-attempt success, except that loginCredentialsWrong
					// and the save-ready notification are not touched.
					if ( loginToken != null )
					{
						global::Auth.currentAuth = new AuthData( loginToken.loginToken );
						global::Auth.loginData = new LoginData( loginToken );
						AllLevels.instance.OnConnectedToServer();

						OnAuthorized();
						GCMBridge.Register();
						if ( The.progress != null )
						{
							Debug.Log( "Migrate stars from OnAuthorized() 2" );
							The.progress.MigrateStars();
						}
						yield break;
					}
				}

				global::Auth.SetReady();
				yield return new WaitForSeconds( 60 );
			}
		}
	}

	/// <summary>
	/// Returns true when the error is fully handled and the caller must stop. False lets the caller
	/// release the game and keep retrying.
	/// </summary>
	private bool RequestAuthCoroutineCheckError( AuthRequest request, ErrorException ex )
	{
		switch ( ex.error )
		{
			case "TooManyDevices":
			case "AuthenticationException":
				IntegrationCallbacks.OnConnectionFailed.Invoke( ex.error );
				global::Auth.SetReady();
				return true;

			case "InvalidArguments":
			// The stored login and password are removed and the request's fields are blanked so
			// they are not sent again. The game is not released in this case.
			case "LoginCredentialsWrong":
				Prefs.DeleteKey( PrefsKind.login );
				Prefs.DeleteKey( PrefsKind.password );

				request.email = string.Empty;
				request.password = string.Empty;
				IntegrationCallbacks.OnLoginFailed.Invoke( ex.error );
				if ( ex.error == "LoginCredentialsWrong" )
					loginCredentialsWrong = true;
				return true;

			// The only case that returns false: the fallback is disabled and the caller goes on
			// retrying.
			case "Signature is wrong":
				HTTP.Request.wwwGlobalFallback = false;
				IntegrationCallbacks.OnConnectionFailed.Invoke( ex.error );
				break;

			default:
				IntegrationCallbacks.OnConnectionFailed.Invoke( ex.error );
				global::Auth.SetReady();
				return true;
		}

		return false;
	}

	public virtual void NotifyWhenLivesFull( bool onlyWhenEmpty )
	{
	}

	public virtual void ShowLeaderboard( Campaign campaign, int levelIndex )
	{
		// For a campaign named Forest and level 2 this gives "LEAD_FORESTFOREST2" only if the enum
		// text were doubled; it gives "LEAD_FOREST2", and the base only logs it.
		string leaderboardID = "LEAD_" + campaign.ToString().ToUpper() + levelIndex;
		Debug.Log( "Abstract payment service! Leaderboard " + leaderboardID );
	}

	public virtual void FetchFriendScores( string uid, Campaign campaign, int levelIndex, Action<FriendScores> scoreCallback) { }
	public virtual int FetchFriendScores( string uid, Campaign campaign, int levelIndex ) { return 0; }

	public virtual string GetClientIdToDisplay()
	{
		return GetClientId();
	}


	public string GetClientName()
	{
		return playerName;
	}

	public virtual string GetItemPrice( PurchaseKind type )
	{
		// "{0:0,0}" adds group separators and pads to at least two digits: 1500 gives "1,500" and
		// 5 gives "05" (the separator depends on culture). The localized template then wraps the
		// result.
		return String.Format( Localization.Get( "msa_item_name_template" ), String.Format( "{0:0,0}", Payments.GetItemPriceFloat( type ) ) );
	}

	public virtual bool IsFriendsSupported()
	{
		return The.partnerSetup.currentPartnerConfig.isFriendsSupported;
	}

	public virtual void ReportCampaignCompleted( Campaign campaign )
	{
	}

	public virtual bool AllowOffline()
	{
		return true;
	}

	public PurchaseKind[] ListAvailableForSellRubiesPacks()
	{
		return rubiesForSell;
	}	
	
	public PurchaseKind[] GetAllRubiesPacks()
	{
		return allRubies;
	}

	public virtual float GetAuthTimeout()
	{
		// Auth waits only 1 second when there is no network, otherwise 8 seconds.
		if ( Application.internetReachability == NetworkReachability.NotReachable )
			return 1f;

		return 8f;
	}

	public virtual bool CanLoginWithFacebook()
	{
		return The.partnerSetup.currentPartnerConfig.canLoginWithFb;
	}

	public virtual bool CanLoginWithOk()
	{
		return The.partnerSetup.currentPartnerConfig.canLoginWithOk;
	}

	public virtual bool CanLoginWithGoogle()
	{
		return The.partnerSetup.currentPartnerConfig.canLoginWithGoogle;
	}

	public virtual bool CanLoginWithKakao()
	{
		return The.partnerSetup.currentPartnerConfig.canLoginWithKakao;
	}

	public virtual bool CanShare()
	{
		return The.partnerSetup.currentPartnerConfig.canShare;
	}

	public virtual bool AutoShare()
	{
		return The.partnerSetup.currentPartnerConfig.autoShare;
	}

	public virtual bool EnabledLeaderboards()
	{
		return The.partnerSetup.currentPartnerConfig.enabledLeaderboards;
	}

	public virtual void CallStreamPublish( ShareObject shareObject, bool automatic )
	{
		string imageUrl = shareObject.imageUrl;
		string msaUrl = GetPartnerUrl();
		// Each newline becomes a space plus CRLF before URL escaping, so line breaks survive the
		// query string.
		string changedMessage = WWW.EscapeURL( shareObject.message.Replace( "\n", " \r\n" ) );
		string changedTitle = WWW.EscapeURL( shareObject.title.Replace( "\n", " \r\n" ) );

		imageUrl = WWW.EscapeURL( imageUrl );
		msaUrl = WWW.EscapeURL( msaUrl );


		// The sharer query carries the title, summary, page URL and first image, each escaped
		// above.
		string url = "http://www.facebook.com/sharer.php?m2w&s=" +
			"100" +
			"&" +
			"p[title]=" +
			changedTitle +
			"&" +
			"p[summary]=" +
			changedMessage +
			"&" +
			"p[url]=" +
			msaUrl +
			"&" +
			"p[images][0]=" +
			imageUrl;

		Utils.OpenUrl( url, 723, 325, false );
	}

	/// <summary>
	/// Shares only the partner URL, with no title, text or image.
	/// </summary>
	public void CallStreamPublish()
	{
		string url = "http://www.facebook.com/sharer.php?u=" + WWW.EscapeURL( GetPartnerUrl() );
		Utils.OpenUrl( url, 723, 325, false );
	}

	public virtual void ProcessGift( GiftResponse giftResponse ) {}
	public virtual void NotifyRequestType( List<FriendInfo> friends, GiftType giftType, string data, Action<FriendInfo> successAction )
	{
	}

	public virtual void Unregister( Action successAction )
	{
		// The default has nothing to unregister and reports success at once.
		successAction();
	}

	public virtual void GiveGiftRequest( List<FriendInfo> friends, GiftType giftType, string data, bool notifyPaymentService, Action onRequestCompleted )
	{
		List<FriendInfo> updatedFriendList = new List<FriendInfo>();
		foreach ( FriendInfo friendInfo in friends )
		{
			// Friends who cannot receive this request type are dropped. The kept ones are marked
			// DenyRequest before the server answers.
			if ( !friendInfo.CanRequest( giftType ) )
				continue;
			
			friendInfo.DenyRequest = true;

			updatedFriendList.Add( friendInfo );
		}
		
		// The answer replaces the friends data. It arrives after the popup and onRequestCompleted
		// below have already run.
		Server.SendPostRequest( GiftRequest.GetGiftRequest( updatedFriendList, giftType, string.Empty, data ), request =>
		{
			Debug.Log( "Sync my friends done: " + request.www.ResponseText() );
			GetFriendsResponse response = WWWRequestEncoder.DecodeResponse<GetFriendsResponse>( request, GetFriendsResponse.Deserialize );
			Friends.UpdateFriends( response.friends );
		} );

		// This counts the list passed in, not the filtered one, so two friends with one filtered
		// out still show the multiple-gift popup.
		if ( friends.Count > 1 )
		{
			MultipleGiftSentPopup.ShowPopup( null );
		}
		else if ( giftType == GiftType.GIFT && PrefabLibrary.PopupExists( typeof( GiftRequestedPopup ) ) )
		{
			GiftRequestedPopup.ShowPopup( null );
		}
		else
		{
			GiftSentPopup.ShowPopup( null );
		}

		Debug.Log( "onRequestCompleted" );

		if ( onRequestCompleted != null )
			onRequestCompleted();
	}

	public virtual bool CanLoginWith( PartnerKind kind )
	{
		return The.config.supportedPartnersSet.Contains( kind );
	}

	public virtual bool CanLogout()
	{
		return false;
	}

	public virtual bool CanUnregister()
	{
		return false;
	}

	public abstract void ParseParams( string userid = "" );

	public abstract void IncomeTimerEnded( WealthType wealthType );
}
