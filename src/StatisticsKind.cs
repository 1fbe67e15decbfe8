/// <summary>
/// Statistics backend kinds, with None at zero and four named kinds after it.
/// </summary>
public enum StatisticsKind
{
	None,
	Splunk,
	Umeng,
	PHP,
	Kakao,
}
