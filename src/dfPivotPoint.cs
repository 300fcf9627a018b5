/// <summary>
/// Indicates the control's pivot point for scaling transformations
/// </summary>
public enum dfPivotPoint
{
	/// <summary>
	/// Members run row by row, left to right. The value divided by 3 gives the row and the
	/// remainder the column. For example, MiddleRight is 5, which is row 1, column 2.
	/// </summary>
	TopLeft,
	TopCenter,
	TopRight,
	MiddleLeft,
	MiddleCenter,
	MiddleRight,
	BottomLeft,
	BottomCenter,
	BottomRight
}
