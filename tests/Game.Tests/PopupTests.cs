using UnityEngine;
using Xunit;

/// <summary>
/// The shops and popups.
/// </summary>
public class PopupTests
{
	private static int Rubies
	{
		get { return Wealth.Get(WealthType.RUBIES); }
	}

	private static void Start()
	{
		TestGame.Start();
		TestGame.Run("wait 3");
	}

	[Fact]
	public void EnoughRubiesConvertToGoldAndTooFewOpenTheRubyShop()
	{
		Start();
		int rubies = Rubies;
		// A click made as the screen opens, before any wait, converts nothing.
		Assert.DoesNotContain("Converted", TestGame.Run("popup BuyGoldBigScreenNew\nclick Gold1"));
		string screen = TestGame.Run("wait 1\nshow BuyGoldBigScreenNew");
		Assert.Contains("Money [UILabel \"52500 [gold]\"]", screen);
		Assert.Contains("BonusLabel [UILabel \"+2500 [gold]\"]", screen);
		Assert.Contains("ButtonLabel [UILabel \"50 [ruby]\"]", screen);

		// Each ruby converts to 1000 gold.
		Assert.Contains("Converted 25 rubies to 25000 gold", TestGame.Run("click Gold1"));
		Assert.Equal(rubies - 25, Rubies);
		string gotGold = TestGame.Run("show SmallItemPopup");
		Assert.Contains("Descr [UILabel \"You got 25000 [gold]!\"]", gotGold);
		Assert.Contains("Confirm (inactive)", gotGold);
		Assert.Contains("Header (inactive)", gotGold);
		TestGame.Run("click SmallItemPopup/Buttons/Cancel");
		Assert.False(IngamePopup.PopupsShown());

		// Gold6 costs more rubies than are left: no rubies are taken, the ruby shop opens, and no
		// item popup shows.
		TestGame.Run("popup BuyGoldBigScreenNew\nwait 1\nclick Gold6");
		Assert.Equal(rubies - 25, Rubies);
		Assert.Contains("purchase_55_rubies", TestGame.Run("show BuyScreenNew"));
		Assert.Contains("SmallItemPopup (inactive)", TestGame.Run("show SmallItemPopup"));
	}

	[Fact]
	public void TheRubyShopListsThePacksAndTheNopayServiceRefusesToSell()
	{
		Start();
		int rubies = Rubies;
		string shop = TestGame.Run("popup BuyGoldBigScreenNew\nwait 1\nclick Gold6\nshow BuyScreenNew");
		Assert.Contains("purchase_120_rubies\n      Rubies [UILabel \"120 [ruby]\"]\n      Price [UILabel \"" + The.paymentService.GetItemPriceLocalized(PurchaseKind.purchase_120_rubies) + "\"]", shop);
		Assert.Contains("refused", TestGame.Run("click purchase_55_rubies"));
		Assert.Equal(rubies, Rubies);
	}

	[Fact]
	public void AReusedSmallItemPopupShowsItsHeaderAndConfirm()
	{
		Start();
		// A popup that last opened with its header and confirm hidden is reused here for the
		// warning, where both must show again.
		TestGame.Run("load Menu\nwait 0.1\npopup BuyGoldBigScreenNew\nwait 1\nclick Gold1\nclick SmallItemPopup/Buttons/Cancel");
		string popup = TestGame.Run("click Unregister\nshow SmallItemPopup");
		Assert.Contains("Name [UILabel \"Warning\"]", popup);
		Assert.Contains("Confirm\n      Label [UILabel \"Yes\"]", popup);
	}

	[Fact]
	public void TheOfferCountsDownInGameTimeRefusesASecondOfferAndClosesAtZero()
	{
		Start();
		Assert.Contains("Timer [UILabel \"00:00:30\"]", TestGame.Run("popup SpecialOfferPopup\nshow SpecialOfferPopup"));
		// A second popup call does not restart the count. The offer closes when it reaches zero,
		// and reopening it starts again at 30.
		Assert.Contains("Timer [UILabel \"00:00:25\"]", TestGame.Run("wait 5\npopup SpecialOfferPopup\nshow SpecialOfferPopup"));
		Assert.Contains("SpecialOfferPopup (inactive)", TestGame.Run("wait 25\nshow SpecialOfferPopup"));
		Assert.Contains("Timer [UILabel \"00:00:30\"]", TestGame.Run("popup SpecialOfferPopup\nshow SpecialOfferPopup"));
		Assert.Contains("refused", TestGame.Run("click SpecialOfferPopup/Buy"));
		Assert.False(IngamePopup.PopupsShown());
	}

	[Fact]
	public void TheOfferResyncsFromItsTimerAndWithoutAnImageOrTimeClosesAtOnce()
	{
		Start();
		float left = 10f;
		bool bought = false;
		SpecialOfferPopup.ShowPopup(new Texture2D(1, 1), delegate { bought = true; }, delegate { return left; });
		// The time is read from the delegate again while shown: 100 seconds gives 00:01:40.
		left = 100f;
		Assert.Contains("Timer [UILabel \"00:01:40\"]", TestGame.Run("wait 2\nshow SpecialOfferPopup"));
		TestGame.Run("click SpecialOfferPopup/Buy");
		Assert.True(bought);
		Assert.False(IngamePopup.PopupsShown());

		// Without an image, or with no time left, the offer never shows.
		SpecialOfferPopup.ShowPopup(null, null, delegate { return left; });
		Assert.False(IngamePopup.PopupsShown());
		SpecialOfferPopup.ShowPopup(new Texture2D(1, 1), null, delegate { return 0f; });
		Assert.False(IngamePopup.PopupsShown());
		Assert.Contains("Timer [UILabel \"00:00:30\"]", TestGame.Run("popup SpecialOfferPopup\nshow SpecialOfferPopup"));
		TestGame.Run("click SpecialOfferPopup/Close");
	}

	[Theory]
	[InlineData(false, "OpenURL: mailto:support@game-studio.example?subject=com.example.solitaire&body=Game: solitaire")]
	[InlineData(true, "OpenURL: http://static.support-partner.example/game/faq.php?consultCn=")]
	public void TheBugReportOpensTheSupportMailOrTheFaq(bool avocadoSupport, string link)
	{
		Start();
		if (avocadoSupport)
		{
			The.config.flags.Add(Flag.AvocadoSupport);
			// Reset makes the config read its flags again. Prepare alone would keep the old set.
			The.config.Reset();
		}
		try
		{
			string output = TestGame.Run("popup ReportBugPopup");
			if (!avocadoSupport)
			{
				Assert.Contains("Text [UILabel \"UID: " + The.paymentService.GetClientIdToDisplay() + "\"]", TestGame.Run("show ConfirmPopup"));
				output = TestGame.Run("click ConfirmPopup/Confirm");
			}
			Assert.Contains(link, output);
		}
		finally
		{
			The.config.flags.Remove(Flag.AvocadoSupport);
			The.config.Reset();
		}
	}

	[Fact]
	public void TheBlockedPopupClosesTheWaitingForSharePopup()
	{
		Start();
		TestGame.Run("popup WaitingForSharePopup");
		// Opening the blocked popup closes the waiting one.
		Assert.Contains("Blocked popup at:", TestGame.Run("popup PopupBlockedPopup"));
		Assert.Contains("WaitingForSharePopup (inactive)", TestGame.Run("show WaitingForSharePopup"));
		Assert.Contains("Text [UILabel", TestGame.Run("show PopupBlockedPopup"));
		TestGame.Run("click PopupBlockedPopup/Close");
		Assert.False(IngamePopup.PopupsShown());
	}
}
