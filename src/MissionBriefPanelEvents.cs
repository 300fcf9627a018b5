/*
 * Plays an intro tween at start and, on every frame its panel is visible, refreshes the hint and
 * brief labels from GameVariables.
 */
using UnityEngine;

public class MissionBriefPanelEvents : MonoBehaviour {
    
    public dfRichTextLabel HintLabel;
    public dfRichTextLabel BriefLabel;
    public dfTweenVector2 min;
    private dfPanel _panel;
    
	public void Start () {
        _panel = GetComponent<dfPanel>();
        min.Play();
	}
	
	// Update is called once per frame
    private void Update () {

        if(_panel.IsVisible){
            HintLabel.Text = GameVariables.GetHint();
            // The brief list is updated before GetBrief reads it.
            GameVariables.UpdateBriefList();
            BriefLabel.Text = GameVariables.GetBrief();
        }
        
	}
    
}
