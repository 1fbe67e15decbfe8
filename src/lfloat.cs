/// <summary>
/// The three numbers of the qfloat it was made from.
/// </summary>
public struct lfloat
{
	private int a;
	private int b;
	private int c;

	public lfloat(int a, int b, int c)
	{
		this.a = a;
		this.b = b;
		this.c = c;
	}
}
