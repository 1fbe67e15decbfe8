/// <summary>
/// Partner and channel identifiers, with None at zero and blank lines grouping related members;
/// because the values are implicit, inserting a member shifts every later value.
/// </summary>
public enum PartnerKind
{
	None,
	Cheats,

	Dalderio,
	Inbox,

	Facebook,
	Soomla,

	Ok,
	Vk,
	Kongregate,
	Moimir,
	Samsung,

	Nopay,
	Fog,
	NotDoppler,
	DalderioStandalone,
	SoditaMobile,
	WildTangent,
	OkAndroid,
	Unknown,
	UC,
	
	NetDragon,
	WeChat,
	PlaystoreAndroid,
	Amazon,

	Draugiem,
	AppStoreiOS,
	MiniJ,
	ToomkyGames,
	GooglePlus,
	WindowsPhone,
	Xiaomi,

	Kakao,
	KakaoUnauthorized,

	Kremlin,
	VkontakteApp,
	VkwiyiApp,
	VkontakteWeb,
	Odnoklassniki,
	Vkontakte,
	VKAlg,
	Admob,
	MyMailRu,
	GoogleSocialPlayers,
	BriredexTest2,
	SelvarelD2,
	Dorogatest,
	OdnoklassnikiApp,
	Aeromodel,
	MiniPlay,
	CydatraSoftware,
	Selsaria,
	KakaoWeb
}
