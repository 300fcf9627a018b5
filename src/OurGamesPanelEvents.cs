/*
 * Caches its panel and starts two promotional Vector2 tweens when the component starts.
 */
using UnityEngine;

public class OurGamesPanelEvents : MonoBehaviour {

    private dfPanel _panel;
    
    public dfTweenVector2 DeerHuntingTween;
    public dfTweenVector2 DeadlySniperTween;

	// Use this for initialization
	public void Start () {
        _panel = GetComponent<dfPanel>();
        DeerHuntingTween.Play();
        DeadlySniperTween.Play();
	}
	
}
