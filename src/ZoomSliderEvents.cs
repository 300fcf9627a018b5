/*
 * Fetches and caches this GameObject's dfSlider when Start runs.
 */
using UnityEngine;

public class ZoomSliderEvents : MonoBehaviour {

	private dfSlider _slider;
	public void Start () {
		_slider=GetComponent<dfSlider>();

	}
	void OnValueChanged(dfControl control,float value)
	{
	
	}
}
