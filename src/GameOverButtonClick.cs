/*
 * Handles the game-over buttons: plays the UI click sound, pauses, records which main-menu panel
 * to show, then reloads the main menu scene.
 */
using System.Threading;

using UnityEngine;

public class GameOverButtonClick : MonoBehaviour {
    
    public void OnClick(dfControl control, dfMouseEventArgs mouseEvent){
        GameObject.Find("UI Camera").GetComponent<AudioSource>().Play();
        // Blocks the calling thread for 500 ms before any scene change is requested.
        Thread.Sleep(500);
        if(control.name == "MenuButton"){
            // MainMenuPanelEvents.Start reads CurrentScreen after the load, so it must be set
            // before LoadLevel.
            GameStatus.CurrentScreen = "MainMenuPanel";
            Application.LoadLevel("MainMenu");
        }
        if(control.name == "ReplayButton"){
            GameStatus.CurrentScreen = "LevelSelectionPanel";
            Application.LoadLevel("MainMenu");
        }
        if(control.name == "NextButton"){
            GameStatus.CurrentScreen = "LevelSelectionPanel";
            Application.LoadLevel("MainMenu");
        }
        
    }
}
