/*
 * Stores a new volume slider value globally, labels it as a percentage, updates GameStatus and
 * saves settings.
 */
using UnityEngine;

public class VolumeSliderEvents : MonoBehaviour {

	public dfRichTextLabel VolumePercentage;
	public void OnValueChanged(dfControl control,float value)
	{
		GameVariables.Volume=value;
		// The int cast truncates, so 0.756 shows as 75%.
		VolumePercentage.Text=((int)(GameVariables.Volume*100)).ToString()+"%";
		GameStatus.UpdateVolume(value);
		ProfileManager.SaveSettings();
	}
}
