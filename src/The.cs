/*
 * Static access point for shared game state. The config is loaded from the ProjectConfig resource
 * prefab and prepared on first read, then cached. Level, game logic, progress and the payment and
 * sound services are assigned elsewhere. The setups are created at class load.
 */
using UnityEngine;

public static class The
{
	static ProjectConfig _config;
	public static ProjectConfig config
	{
		get
		{
			if (_config == null)
			{
				_config = (Resources.Load("ProjectConfig") as GameObject).GetComponent<ProjectConfig>();
				_config.Prepare();
			}
			if (_config == null)
			{Debug.LogError("No config found!");}
			return _config;
		}
	}

	public static AbstractPaymentService paymentService;

	public static LevelConfigAbstract nextLevel;
	public static LevelConfigAbstract levelAbstract;
	/// <summary>
	/// Typed view using "as": null when no level is set or it is another config type.
	/// </summary>
	public static LevelConfig level{ get { return levelAbstract as LevelConfig; } }

	public static GameLogicAbstract gameLogicAbstract;
	/// <summary>
	/// Same "as" view: null unless the stored logic is a GameLogic.
	/// </summary>
	public static GameLogic gameLogic{ get { return gameLogicAbstract as GameLogic; } }


	public static ProgressAbstract progress;


	/// <summary>
	/// Dev makes BoosterButton treat every spell as available.
	/// </summary>
	public static GameKind gameKind = GameKind.Dev;


	public static Setup setup = new SetupSolitaire();
	public static SpellSetupAbstract spellSetup = new SpellSetup();
	public static BonusSetupAbstract bonusSetup = new BonusSetup();
	public static CampaignSetupAbstract campaignSetup = new CampaignSetup();
	public static RubySetupAbstract rubySetup = new RubySetup();

	public static PartnerSetup partnerSetup = new PartnerSetup();
	public static Campaigns campaigns = new Campaigns();

	public static ScenesLogic scenesLogic = new ScenesLogic();

	public static LanguageSetup languageSetup = new LanguageSetup();

	public static ISoundFxManager soundManager;

	public static EditorSolitaire editor;
}
