/*
 * Fills the game-over labels every frame from the current profile and the round's gameplay
 * variables, including a time-based score.
 */
using UnityEngine;

public class GameOverPanelEvents : MonoBehaviour {

	public dfRichTextLabel nameLabel;
	public dfRichTextLabel totalWolves;
	public dfRichTextLabel killed;
	public dfRichTextLabel totalTimeAllowed;
	public dfRichTextLabel timeUsed;
	public dfRichTextLabel highScore;
	private dfPanel _panel;
	
	// Use this for initialization
	public void Start () {
		_panel = GetComponent<dfPanel>();
	}

	// Update is called once per frame
	void Update () {
		nameLabel.Text = GameStatus.CurrentProfile.GetData(0);

		totalWolves.Text = GameVariables.TotalWolves.ToString();
		killed.Text = GameVariables.Killed.ToString();
		totalTimeAllowed.Text = ((int)GameVariables.TimeAllowed).ToString() + " Minute(s)";
		// TimeUsed is in seconds, so 125 shows as "2 Minute(s) 5 Second(s)".
		timeUsed.Text = ((int)(GameVariables.TimeUsed/60)) + " Minute(s) " + (int)(GameVariables.TimeUsed%60) +" Second(s)";

		float totalTimeAllow = GameVariables.TimeAllowed * 60;
		float totalTimeUse = GameVariables.TimeUsed;
		// Allowed minutes are turned into seconds, so finishing faster scores higher: 3 minutes
		// allowed and 90 seconds used gives 180/90*500 = 1000.
		float score = totalTimeAllow/totalTimeUse*500;
		highScore.Text = ((int)score).ToString();
	}
}
