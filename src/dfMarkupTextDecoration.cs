/// <summary>
/// Represents all possible values for the 'text-decoration' markup property
/// </summary>
public enum dfMarkupTextDecoration
{
	None,
	Underline,
	Overline,
	/// <summary>
	/// LineThrough stands for the CSS value line-through.
	/// </summary>
	LineThrough
}
