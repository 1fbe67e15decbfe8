using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// The start: the Loader scene sets the game up and opens the world map; the splash shows
/// once; the Nopay payment service refuses real money.
/// </summary>
public class StartTests
{
	[Fact]
	public void TheStartAuthorizesAndOpensTheWorldMap()
	{
		TestGame.Start();
		string output = TestGame.Run("wait 1");
		Assert.Contains("for partner Nopay", output);
		Assert.Contains("Loading scene WorldMap", output);
		Assert.Equal("WorldMap", Application.loadedLevelName);
		Assert.IsType<NopayPaymentService>(The.paymentService);
		Assert.NotNull(Auth.currentAuth);
		Assert.Equal(The.rubySetup.StartingRubies(), Wealth.Get(WealthType.RUBIES));
	}

	[Fact]
	public void TheLogoFadesInHoldsFadesOutAndHidesOnlyTheFirstTime()
	{
		// The splash plays once a process; the tests share one, so this start is made its first.
		typeof(LogoScene).GetField("shown", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, false);
		TestGame.Start();
		TestGame.Run("wait 0.5");
		var logo = Engine.Find("LogoScene/Logo").GetComponent<UITexture>();
		Assert.Equal("logo.jpg", logo.mainTexture.name);
		Assert.InRange(logo.color.r, 0.1f, 0.9f);
		TestGame.Run("wait 4");
		Assert.Equal(1f, logo.color.r);
		TestGame.Run("wait 3");
		Assert.Equal(0f, logo.color.r);
		TestGame.Run("wait 1");
		Assert.InRange(logo.color.a, 0.1f, 0.9f);
		Assert.Contains("LogoScene (inactive)", TestGame.Run("wait 1\nshow LogoScene"));

		TestGame.Start();
		TestGame.Run("activate LogoScene\nwait 2");
		Assert.Null(Engine.Find("LogoScene/Logo").GetComponent<UITexture>().mainTexture);
	}
}
