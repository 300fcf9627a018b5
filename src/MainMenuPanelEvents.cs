/*
 * On scene start, plays the intro tween and resumes the game. It then shows either the main menu
 * or the level selection panel, depending on the CurrentScreen left by the previous scene.
 */
using UnityEngine;

public class MainMenuPanelEvents : MonoBehaviour {

    public dfPanel MainMenuPanel;
    public dfPanel LevelSelectionPanel;
    
    public dfTweenVector2 playTween;
    public dfTweenVector2 logoTween;

    private dfPanel _panel;
    
	// Use this for initialization
	public void Start () {
        _panel = GetComponent<dfPanel>();
        playTween.Play();
        
        GameStatus.Resume();
        
		// The Replay and Next buttons on the game-over screen set this value before reloading.
		if(GameStatus.CurrentScreen == "LevelSelectionPanel"){
            MainMenuPanel.IsVisible = false;
            LevelSelectionPanel.IsVisible = true;
            GameStatus.CurrentScreen = "LevelSelectionPanel";
        }else{
            MainMenuPanel.IsVisible = true;
            GameStatus.CurrentScreen = "MainMenuPanel";
        }
        
        
        
	}
	
}
