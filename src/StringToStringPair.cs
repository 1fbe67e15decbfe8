/// <summary>
/// A string key paired with a string value, marked serializable.
/// </summary>
[System.Serializable]
public class StringToStringPair
{
	public string key;
	public string value;
}
