/// <summary>
/// An int as the progress keeps it (booster counts); it converts to and from int.
/// </summary>
public struct pint
{
	private int value;

	public static implicit operator int(pint v)
	{
		return v.value;
	}

	public static implicit operator pint(int v)
	{
		return new pint { value = v };
	}
}
