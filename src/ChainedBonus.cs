/*
 * A bonus that carries a list of rewards and a chain length, set once by its constructor.
 */
using System.Collections.Generic;

public class ChainedBonus : Bonus
{
	public List<Reward> rewards;
	public int chainLength;

	public ChainedBonus(string id, List<Reward> rewards, int chainLength) : base(id)
	{
		this.rewards = rewards;
		this.chainLength = chainLength;
	}
}
