/// <summary>
/// Loop modes Stop, Loop and Next, with Stop as zero.
/// </summary>
public enum Ferr2D_LoopMode
{
	Stop,
	Loop,
	Next,
}
