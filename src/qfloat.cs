/// <summary>
/// Three ints that convert implicitly to an lfloat holding the same three.
/// </summary>
public struct qfloat
{
	private int a;
	private int b;
	private int c;

	public qfloat(int a, int b, int c)
	{
		this.a = a;
		this.b = b;
		this.c = c;
	}

	public static implicit operator lfloat(qfloat v)
	{
		return new lfloat(v.a, v.b, v.c);
	}
}
