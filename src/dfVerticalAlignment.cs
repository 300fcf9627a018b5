/// <summary>
/// Three vertical alignment choices: Top, Middle and Bottom, in that order.
/// </summary>
public enum dfVerticalAlignment
{
	Top,
	Middle,
	Bottom
}
