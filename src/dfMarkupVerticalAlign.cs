/// <summary>
/// Maps the available values for the supported 'vertical-align' markup property
/// </summary>
public enum dfMarkupVerticalAlign
{
	/// <summary>
	/// Baseline is value 0 and the default. None comes last here, not first.
	/// </summary>
	Baseline,
	Top,
	Middle,
	Bottom,
	None
}
