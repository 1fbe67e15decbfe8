/// <summary>
/// Pairs a campaign with an int as a Unity-serializable value.
/// </summary>
[System.Serializable]
public class CampaignToIntPair
{
	public Campaign key;
	public int value;
}
