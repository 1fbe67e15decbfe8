/// <summary>
/// Named flags after None at zero, covering auth, ads, tutorials, gifts, VIP, logging and map
/// options.
/// </summary>
public enum Flag
{
	None,
	DynamicDifficulty,
	AUTH_DISABLED,
	AUTHORIZE_BY_GOOGLE,
	LOCAL_BONUSES,
	PUBLISH_ACTIONS,
	SHOW_HOUSEADS,
	SPAWN_TEXT_STAR,
	MULTIPLE_WORLDMAPS,
	SHOW_TUTORIAL,
	VIP_ENABLED,
	HasStarring,
	GUI_BOUNCE_BUTTONS,
	SkipGiftPopups,
	MapLog,
	HasGiftConfirmations,
	ShowMailBox,
	VideoAds,
	IgnoreGCM,
	AvocadoSupport,
	ShowBannerAds,
}
