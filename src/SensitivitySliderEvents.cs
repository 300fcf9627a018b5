/*
 * Handles slider changes by storing the new sensitivity globally, showing it in a label, updating
 * GameStatus and saving settings.
 */
using UnityEngine;

public class SensitivitySliderEvents : MonoBehaviour {

	public dfRichTextLabel SensitivityLabel;
	public void OnValueChanged(dfControl control,float value)
	{
		
		//设置灵敏度
		GameVariables.Sensitivity=value;
		
		SensitivityLabel.Text=GameVariables.Sensitivity.ToString();

		GameStatus.UpdateSensitivity(value);
		ProfileManager.SaveSettings();

	}
}
