/// <summary>
/// Six gold pack sizes, Pack25 through Pack1000, in ascending order.
/// </summary>
public enum GoldPack
{
	Pack25, Pack50, Pack100, Pack200, Pack500, Pack1000
}
