/*
 * Drives the level selection screen. Start collects the ten level buttons and reads the saved
 * unlock index. Update refreshes the current profile while the panel is visible and unlocks
 * buttons once. OnClick configures the chosen level in GameStatus and GameVariables, then swaps to
 * the mission brief panel. The LevelsToUnlock flag is set in Start and cleared in Update, so the
 * sprite rename runs at most once per Start.
 */
using System.Collections.Generic;

using UnityEngine;

public class LevelSelectionButtonClickEvents : MonoBehaviour {

    public dfPanel LevelSelectionPanel;

    public dfPanel MissionBriefPanel;
    public dfPanel LoadingPanel;

    public dfRichTextLabel CurrentProfileName;

    public dfButton Button1;
    public dfButton Button2;
    public dfButton Button3;
    public dfButton Button4;
    public dfButton Button5;
    public dfButton Button6;
    public dfButton Button7;
    public dfButton Button8;
    public dfButton Button9;
    public dfButton Button10;
    
    /// <summary>
    /// Index i holds Button(i+1), which matches the level indices set in OnClick and the unlock
    /// index read from PlayerPrefs.
    /// </summary>
    private List<dfButton> ButtonList = new List<dfButton>();
    
    
	// Use this for initialization
	public void Start () {

        // The guard stops a second Start call from appending the buttons again and shifting their
        // indices.
        if(ButtonList.Count <= 0){
            ButtonList.Add(Button1);
            ButtonList.Add(Button2);
            ButtonList.Add(Button3);
            ButtonList.Add(Button4);
            ButtonList.Add(Button5);
            ButtonList.Add(Button6);
            ButtonList.Add(Button7);
            ButtonList.Add(Button8);
            ButtonList.Add(Button9);
            ButtonList.Add(Button10);
        }

        // PlayerPrefs returns 0 when the key is absent, and the unlock loop below then does
        // nothing.
        GameStatus.UnlockedLevelIndex = PlayerPrefs.GetInt("UnlockedLevelIndex");
        // Arms the one-time unlock pass in Update.
        GameStatus.LevelsToUnlock = true;

        
	}
	
	// Update is called once per frame
	public void Update () {
        if(LevelSelectionPanel.IsVisible){
            // Looked up from the label on every visible frame, so GameStatus.CurrentProfile
            // follows whatever name the label shows.
            Profile profile = ProfileManager.GetCurrentProfile(CurrentProfileName.Text);
            GameStatus.CurrentProfile = profile;
            
            if(GameStatus.UnlockedLevelIndex > 0 && GameStatus.LevelsToUnlock){
                
                // Walks down from the unlock index to 1, and index 0 is never processed. With
                // index 2, Button3 and Button2 are unlocked. The index must stay at or below 9,
                // the last list position.
                for(int i=GameStatus.UnlockedLevelIndex;i>0;i--){
                    dfButton button = ButtonList[i];
                    string sprite = button.BackgroundSprite;
                    string suffix = null;
                    // The suffix repeats the sprite's trailing number: "Button3" becomes
                    // "Button33". Only the exact name "Button10" takes two characters, becoming
                    // "Button1010".
                    if(sprite == "Button10"){
                        suffix = sprite.Substring(sprite.Length-2, 2);
                    }else{
                        suffix = sprite.Substring(sprite.Length-1, 1);
                    }
                    button.BackgroundSprite = sprite + suffix;
                    button.Enable();
                }
                
                // Cleared after one pass, since running the loop again would append the suffix a
                // second time.
                GameStatus.LevelsToUnlock = false;
            }
        }
        
	}
    
    /// <summary>
    /// Every branch follows the same order. It sets the level index, difficulty and HitCount in
    /// GameStatus and resets the gameplay variables before applying the level's three values. It
    /// then hides level selection, shows the mission brief and records that as the current screen.
    /// </summary>
    public void OnClick(dfControl control, dfMouseEventArgs mouseEvent){
        
        // The click sound plays for any control, even one that matches no branch.
        GameObject.Find("UI Camera").GetComponent<AudioSource>().Play();
        if(control.name == "Button1"){
            // The level index is the button number minus one.
            GameStatus.CurrentLevelIndex = 0;
            GameStatus.CurrentDifficulty = DifficultyState.Kill;
            GameStatus.HitCount = 1; // needs to kill one every one hit
            GameVariables.ResetGamePlayVariables();
            GameVariables.SetGamePlayVariables(2, 3, 0);
            LevelSelectionPanel.IsVisible = false;
            MissionBriefPanel.IsVisible = true;
            GameStatus.CurrentScreen = "MissionBriefPanel";
        }
        
        if(control.name == "Button2"){
            GameStatus.CurrentLevelIndex = 1;
            GameStatus.CurrentDifficulty = DifficultyState.Kill;
            GameStatus.HitCount = 1;
            GameVariables.ResetGamePlayVariables();
            GameVariables.SetGamePlayVariables(4, 3, 0);
            LevelSelectionPanel.IsVisible = false;
            MissionBriefPanel.IsVisible = true;
            GameStatus.CurrentScreen = "MissionBriefPanel";
        }
        
        if(control.name == "Button3"){
            GameStatus.CurrentLevelIndex = 2;
            GameStatus.CurrentDifficulty = DifficultyState.Kill;
            GameStatus.HitCount = 1;
            GameVariables.ResetGamePlayVariables();
            GameVariables.SetGamePlayVariables(9, 4, 0);
            LevelSelectionPanel.IsVisible = false;
            MissionBriefPanel.IsVisible = true;
            GameStatus.CurrentScreen = "MissionBriefPanel";
        }
        
         // Only the Headshot levels (4, 5, 6 and 10) pass a non-zero third value to
         // SetGamePlayVariables.
         if(control.name == "Button4"){
            GameStatus.CurrentLevelIndex = 3;
            GameStatus.CurrentDifficulty = DifficultyState.Headshot;
            GameStatus.HitCount = 1;
            GameVariables.ResetGamePlayVariables();
            GameVariables.SetGamePlayVariables(7, 2, 2);
            LevelSelectionPanel.IsVisible = false;
            MissionBriefPanel.IsVisible = true;
            GameStatus.CurrentScreen = "MissionBriefPanel";
        }
        
        if(control.name == "Button5"){
            GameStatus.CurrentLevelIndex = 4;
            GameStatus.CurrentDifficulty = DifficultyState.Headshot;
            GameStatus.HitCount = 1;
            GameVariables.ResetGamePlayVariables();
            GameVariables.SetGamePlayVariables(9, 4, 3);
            LevelSelectionPanel.IsVisible = false;
            MissionBriefPanel.IsVisible = true;
            GameStatus.CurrentScreen = "MissionBriefPanel";
        }
        
        if(control.name == "Button6"){
            GameStatus.CurrentLevelIndex = 5;
            GameStatus.CurrentDifficulty = DifficultyState.Headshot;
            GameStatus.HitCount = 1;
            GameVariables.ResetGamePlayVariables();
            GameVariables.SetGamePlayVariables(4, 3, 4);
            LevelSelectionPanel.IsVisible = false;
            MissionBriefPanel.IsVisible = true;
            GameStatus.CurrentScreen = "MissionBriefPanel";
        }
        
        // From level 7 on, HitCount rises to 2, and level 10 sets 5.
        if(control.name == "Button7"){
            GameStatus.CurrentLevelIndex = 6;
            GameStatus.CurrentDifficulty = DifficultyState.Kill;
            GameStatus.HitCount = 2;
            GameVariables.ResetGamePlayVariables();
            GameVariables.SetGamePlayVariables(5, 3, 0);
            LevelSelectionPanel.IsVisible = false;
            MissionBriefPanel.IsVisible = true;
            GameStatus.CurrentScreen = "MissionBriefPanel";
        }
        
        if(control.name == "Button8"){
            GameStatus.CurrentLevelIndex = 7;
            GameStatus.CurrentDifficulty = DifficultyState.Kill;
            GameStatus.HitCount = 2;
            GameVariables.ResetGamePlayVariables();
            GameVariables.SetGamePlayVariables(5, 2, 0);
            LevelSelectionPanel.IsVisible = false;
            MissionBriefPanel.IsVisible = true;
            GameStatus.CurrentScreen = "MissionBriefPanel";
        }
        
        // The only SlowMotion level.
        if(control.name == "Button9"){
            GameStatus.CurrentLevelIndex = 8;
            GameStatus.CurrentDifficulty = DifficultyState.SlowMotion;
            GameStatus.HitCount = 2;
            GameVariables.ResetGamePlayVariables();
            GameVariables.SetGamePlayVariables(6, 3, 0);
            LevelSelectionPanel.IsVisible = false;
            MissionBriefPanel.IsVisible = true;
            GameStatus.CurrentScreen = "MissionBriefPanel";
        }
        
        if(control.name == "Button10"){
            GameStatus.CurrentLevelIndex = 9;
            GameStatus.CurrentDifficulty = DifficultyState.Headshot;
            GameStatus.HitCount = 5;
            GameVariables.ResetGamePlayVariables();
            GameVariables.SetGamePlayVariables(7, 3, 2);
            LevelSelectionPanel.IsVisible = false;
            MissionBriefPanel.IsVisible = true;
            GameStatus.CurrentScreen = "MissionBriefPanel";
        }
        
    }
    

}
