/// <summary>
/// Abstract base that stores the id each subclass passes to its constructor.
/// </summary>
public abstract class Bonus
{
	public string id;

	protected Bonus(string id)
	{
		this.id = id;
	}
}
