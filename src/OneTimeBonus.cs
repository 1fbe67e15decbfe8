/// <summary>
/// A Bonus with an id that grants a single Reward, kept in reward.
/// </summary>
public class OneTimeBonus : Bonus
{
	public Reward reward;

	public OneTimeBonus(string id, Reward reward) : base(id)
	{
		this.reward = reward;
	}
}
