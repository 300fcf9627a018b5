/*
 * While its panel is visible, spins a loading texture and loads the GamePlay scene after a random
 * delay.
 */
using UnityEngine;

public class LoadingPanelEvents : MonoBehaviour {
    
    private float loadTime;
    private float loadLength;
    
    public dfTextureSprite loadingTexture;
    private dfPanel _panel;
    
	// Use this for initialization
	public void Start () {
        _panel = GetComponent<dfPanel>();
        // The integer Range overload excludes the maximum, so the delay is 5, 6 or 7 seconds.
        loadLength = Random.Range(5,8);
	}
	
	// Update is called once per frame
	void Update () {
        if(_panel.IsVisible){
            loadTime += Time.deltaTime;
            // Rotating by the accumulated time makes the spin speed up as loading goes on.
            loadingTexture.transform.Rotate(0,0,loadTime);
            if(loadTime > loadLength){
                loadTime = 0;
                Application.LoadLevel("GamePlay");
            }
        }
	}
}
