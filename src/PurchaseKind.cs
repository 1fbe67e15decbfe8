/// <summary>
/// Purchase product identifiers in lower-case underscore form. Blank lines group them into generic
/// items, several ruby pack ladders, three sets that carry a store suffix, gold bar packs, limited
/// offers and a 24-hour unlimited lives item. None takes the zero value. Every other value is
/// implicit, so inserting or reordering members renumbers each member after the change. This
/// matters wherever these values are stored or compared as numbers.
/// </summary>
public enum PurchaseKind
{
	None,

	purchase_rubies,
	premium_account,
	no_ads,

	purchase_100_rubies,
	purchase_250_rubies,
	purchase_750_rubies,
	purchase_2000_rubies,

	purchase_1_rubies,
	purchase_15_rubies,
	purchase_30_rubies,
	purchase_55_rubies,
	purchase_120_rubies,
	purchase_260_rubies,
	purchase_700_rubies,
	purchase_1500_rubies,

	purchase_25_rubies_playstore,
	purchase_55_rubies_playstore,
	purchase_120_rubies_playstore,
	purchase_260_rubies_playstore,
	purchase_700_rubies_playstore,
	purchase_1500_rubies_playstore,
	purchase_4000_rubies_playstore,
	
	purchase_25_rubies_appstore,
	purchase_55_rubies_appstore,
	purchase_120_rubies_appstore,
	purchase_260_rubies_appstore,
	purchase_700_rubies_appstore,
	purchase_1500_rubies_appstore,
	purchase_4000_rubies_appstore,
	
	purchase_25_rubies,
	purchase_350_rubies,
	purchase_4000_rubies,

	purchase_25_rubies_samsung,
	purchase_55_rubies_samsung,
	purchase_120_rubies_samsung,
	purchase_260_rubies_samsung,
	purchase_700_rubies_samsung,
	purchase_1500_rubies_samsung,
	purchase_4000_rubies_samsung,

	purchase_100_goldbars,
	purchase_225_goldbars,
	purchase_500_goldbars,
	purchase_1050_goldbars,
	purchase_2800_goldbars,
	purchase_6000_goldbars,
	purchase_24000_goldbars,

	limited_offer_n1,
	limited_offer_n2,
	limited_offer_s1,
	limited_offer_s2,
	limited_offer_s3,
	
	purchase_24h_unlimitedlives_playstore
}
