/*
 * Each frame shows the level's remaining time (limit minus passed time) as m:ss, or h:mm:ss once
 * an hour or more is left, and 0:00 after it runs out. lastSecond follows the shown second so that
 * timePanel.Sync fires about once per second.
 */
using UnityEngine;

public class PassedTimeCountDown : MonoBehaviour
{
	private	UILabel myLabel;
	public TimePanel timePanel;
	public float myTimer = 20f;
	int lastSecond = -5;

	void Start() 
	{  
		if (transform.GetComponent<UILabel>() != null)
		{
			myLabel = transform.GetComponent<UILabel>();
		}
		else
		{
			Debug.LogWarning("CountDown trebujet UILabel dlja raboti");
		}

	}

	void Update()
	{ 
		myTimer = The.gameLogic.TimeLimit - (float)The.gameLogic.passedTime;

		int hours = 0;
		int minutes = 0;
		int seconds = 0;

		if (myTimer > 0)
		{
			// 3725 seconds gives hours 1, minutes floor(62.08 - 60) = 2, seconds 3725 - 120 - 3600
			// = 5, shown as "1:02:05".
			hours = Mathf.FloorToInt(myTimer / 3600);
			minutes = Mathf.FloorToInt(myTimer / 60 - hours * 60);
			seconds = Mathf.FloorToInt(myTimer - minutes * 60 - hours * 3600);
		}

		// A jump of more than one second either way resyncs lastSecond. Zero resets it to 59 for
		// the next minute. Each match syncs and steps lastSecond down to the next expected second.
		if (lastSecond + 1 < seconds)
		{
			lastSecond = seconds;
		}

		if (lastSecond - 1 > seconds)
		{
			lastSecond = seconds;
		}

		if (seconds == 0)
		{
			lastSecond = 59;
		}

		if (timePanel != null && lastSecond == seconds)
		{
			timePanel.Sync();
			lastSecond--;
		}

		if (hours > 0)
		{
			myLabel.text = string.Format("{0:0}:{1}:{2}", hours, Utils.Format00(minutes) , Utils.Format00(seconds));
		}
		else
		{
			myLabel.text = string.Format("{0:0}:{1}", minutes, Utils.Format00(seconds));
		}


	}

}
