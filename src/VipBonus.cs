/// <summary>
/// A Bonus, made from an id, that carries one Reward.
/// </summary>
public class VipBonus : Bonus
{
	public Reward reward;

	public VipBonus(string id, Reward reward) : base(id)
	{
		this.reward = reward;
	}
}
