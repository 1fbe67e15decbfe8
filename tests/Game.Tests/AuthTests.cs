/*
 * Each test starts the game with TestGame.Start, drives it with TestGame.Run scripts of commands
 * (wait seconds, server stop and start, load, click, show), and checks the printed output together
 * with static game state such as Auth.currentAuth, PlayerPrefs and ServerHost.Server. Where the
 * game must come up without the server, "server stop" runs before Start.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// Authorization with the server stand-in, the login buttons, push registration, gifts and sharing.
/// </summary>
public class AuthTests
{
	[Fact]
	public void TheStartAuthorizesAndRegistersForPushOnTheServer()
	{
		TestGame.Start();
		string output = TestGame.Run("wait 1");
		Assert.Contains("Authorized with Nopay as " + GlobalSetup.deviceID, output);
		Assert.Contains("onServerRegister(True)", output);
		Assert.StartsWith("gcm-", ServerHost.Server.GetGcmRegistration(GlobalSetup.deviceID));
	}

	/// <summary>
	/// Correct and wrong password with the server up, and a wrong password where the server only
	/// starts after 2 seconds and is then given 60 seconds, so the credentials are checked late.
	/// </summary>
	[Theory]
	[InlineData("secret", true, true)]
	[InlineData("wrong", false, true)]
	[InlineData("wrong", false, false)]
	public void AStoredLoginIsAuthorizedOnlyWithItsPassword(string password, bool authorized, bool serverAtStart)
	{
		if (!serverAtStart)
			TestGame.Run("server stop");
		TestGame.Start(serverAtStart);
		// The stored login is set after Start but before the first wait, so it is in place when
		// authorization runs during that wait.
		PlayerPrefs.SetString("login", "player");
		PlayerPrefs.SetString("password", password);
		string output = TestGame.Run(serverAtStart ? "wait 1" : "wait 2\nserver start\nwait 60");
		Assert.Equal(authorized, Auth.currentAuth != null);
		Assert.Equal(authorized ? "player" : string.Empty, The.paymentService.GetClientId());
		Assert.Equal(!authorized, output.Contains("OnLoginFailed LoginCredentialsWrong"));
		// After a refused login, the stored login and password are expected to be removed.
		Assert.Equal(authorized, PlayerPrefs.HasKey("login") && PlayerPrefs.HasKey("password"));
	}

	[Fact]
	public void WithoutTheServerTheGamePlaysOfflineAndAuthorizesOnARetryOnceItRuns()
	{
		TestGame.Run("server stop");
		TestGame.Start(false);
		Assert.Contains("Loading scene WorldMap", TestGame.Run("wait 2"));
		Assert.True(Auth.IsReady());
		Assert.Null(Auth.currentAuth);
		// Thirty seconds after the restart are not enough and sixty are, which pins the retry
		// between those two points in game time.
		TestGame.Run("server start\nwait 30");
		Assert.Null(Auth.currentAuth);
		TestGame.Run("wait 30");
		Assert.NotNull(Auth.currentAuth);
	}

	[Fact]
	public void TheMenuSwitchesPartnerAndLogsOutAfterTheConfirmation()
	{
		TestGame.Start();
		TestGame.Run("wait 1\nload Menu\nwait 0.1\nclick Facebook\nwait 0.5");
		Assert.Contains("Logged in with Facebook", TestGame.Run("show CurrentAuthLong"));
		Assert.NotNull(Auth.currentAuth);
		Assert.Contains("LoginPanel (inactive)", TestGame.Run("show LoginButtons"));
		// Logout alone leaves the partner unchanged; the switch back to the device login comes
		// only from the popup's Confirm button.
		TestGame.Run("click Logout");
		Assert.Equal(PartnerKind.Facebook, Auth.GetCurrentPartnerKind());
		TestGame.Run("click SmallItemPopup/Buttons/Confirm\nwait 0.5");
		Assert.Equal(PartnerKind.Nopay, Auth.GetCurrentPartnerKind());
		Assert.Contains("Logged in with Device", TestGame.Run("show CurrentAuthLong"));
	}

	[Fact]
	public void GiftsGoToFriendsNotYetAskedAndSharingOpensTheShareLink()
	{
		TestGame.Start();
		TestGame.Run("wait 1\nload Menu\nwait 0.1\nclick GiftButton");
		Assert.Equal(2, Friends.GetFriendsCount());
		Assert.Contains("GiftSentPopup", TestGame.Run("show GiftSentPopup"));
		// The second click opens MultipleGiftSentPopup, after which every friend is marked
		// DenyRequest, so a third click must add no gift on the server.
		TestGame.Run("click GiftSentPopup/Close\nclick GiftButton");
		Assert.DoesNotContain("(inactive)", TestGame.Run("show MultipleGiftSentPopup"));
		Assert.All(Friends.GetFriends(), friend => Assert.True(friend.DenyRequest));
		int sent = ServerHost.Server.gifts.Count;
		TestGame.Run("click GiftButton");
		Assert.Equal(sent, ServerHost.Server.gifts.Count);
		Assert.Contains("OpenURL: http://www.facebook.com/sharer.php?m2w&s=100&p[title]=Solitaire", TestGame.Run("click ShareButton"));
	}
}
