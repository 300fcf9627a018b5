/*
 * Opens an external store page in the system browser for whichever promoted game control was
 * clicked; other controls do nothing.
 */
using UnityEngine;

public class PromoEvents : MonoBehaviour {

    public void OnClick(dfControl control, dfMouseEventArgs mouseEvent){
        
        if(control.name == "DeerHunting"){
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.deerhunting&hl=en");
        }
        
        if(control.name == "DeadlySniper"){
            Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.deadlysniper&hl=en");
        }
        
    }
    
}
