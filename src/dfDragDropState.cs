/// <summary>
/// Describes the current state of a Drag/Drop operation
/// </summary>
public enum dfDragDropState
{
	/// <summary>
	/// None is value 0, so an unset drag state reads as None.
	/// </summary>
	None,
	Dragging,
	Dropped,
	Denied,
	Cancelled,
	CancelledNoTarget
}
