/// <summary>
/// Preference keys, from volumes and language to login details and export paths; because the values
/// are implicit, inserting a member renumbers every later one.
/// </summary>
public enum PrefsKind
{
	vginstsecondtime,
	vginstshowtimeout,
	GenericVolume,
	Language,
	MusicVolume,
	SelectedQualityLevel,
	AutotuneQuality,
	levelsVersion,	//keep
	levelsPatch,
	ShowShortcuts,
	nextad,
	rated,
	userAgreementAccepted,
	auth_info, login, password,
	bonusHistory,

	DebugRandomKakaoUserId,
	noads,
	SaveTransactions,
	LegacyServerSaveProcessed4,
	ratelevel,
	Sound,
	EnableNotifications,

	FriendsKeys,

	ExportDifficultyPath,
	ExportLevelsPath,

	VoicesVolume,
}
