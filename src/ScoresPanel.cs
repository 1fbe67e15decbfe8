/*
 * A target item counting the score. Both labels show score over target, with format "{0}/5000" for
 * target 5000. They use the zero colour while currentCount is zero or below.
 */
using UnityEngine;

public class ScoresPanel : TargetItem
{
	public UILabel score;

	public override void SetNewCount()
	{
		newCount = The.gameLogic.score;
	}

	public override void SyncLabels()
	{
		if (score != null)
		{
			ScorePanel.SetScore(score, The.gameLogic.score, "{0}/" + The.level.TargetScore);
			if (currentCount <= 0)
			{score.color = colorZero;}
			else
			{score.color = colorMany;}
		}
	
		if (count != null)
		{
			ScorePanel.SetScore(count, The.gameLogic.score, "{0}/" + The.level.TargetScore);
			if (currentCount <= 0)
			{count.color = colorZero;}
			else
			{count.color = colorMany;}
		}
	}
}
