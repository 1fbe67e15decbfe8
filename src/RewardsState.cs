/// <summary>
/// Two reward states: None at zero, then Received.
/// </summary>
public enum RewardsState
{
	None, Received
}
