/*
 * Every frame, reloads saved settings when the stored Sensitivity is nonzero, then copies the
 * global sensitivity and volume into both sliders.
 */
using UnityEngine;

public class SettingPanelEvents : MonoBehaviour {

	private dfPanel _panel;
	public dfSlider SensitivitySlider;
	public dfSlider VolumeSlider;
	
	public void Start () {
		_panel=GetComponent<dfPanel>();
	}
	
	// Update is called once per frame
	public void Update () {
		// PlayerPrefs.GetFloat returns 0 for a missing key, so zero here is treated as nothing
		// saved yet.
		if(PlayerPrefs.GetFloat("Sensitivity")!=0)
		{
			ProfileManager.LoadSettings();
		}
     	SensitivitySlider.Value=GameVariables.Sensitivity;
		VolumeSlider.Value=GameVariables.Volume;
	}
}
