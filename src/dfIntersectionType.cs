/// <summary>
/// Represents the type of overlap between two rects
/// </summary>
public enum dfIntersectionType
{
	/// <summary>
	/// None is value 0, so an unset result reads as no overlap.
	/// </summary>
	None,
	Inside,
	Intersecting
}
