/// <summary>
/// Possible values for the <see cref="#Platforms.Android.dfMobileKeyboard.KeyboardTrigger"/> property
/// </summary>
public enum dfMobileKeyboardTrigger
{
	/// <summary>
	/// Manual is value 0, so an unset trigger field reads as Manual.
	/// </summary>
	Manual,
	ShowOnFocus,
	ShowOnClick
}
