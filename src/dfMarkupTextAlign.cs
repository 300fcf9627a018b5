/// <summary>
/// Maps the available values for the supported 'text-align' markup property
/// </summary>
public enum dfMarkupTextAlign
{
	/// <summary>
	/// Left is value 0, so an unset alignment reads as Left.
	/// </summary>
	Left,
	Right,
	Center,
	Justify
}
