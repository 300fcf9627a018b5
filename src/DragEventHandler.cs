/// <summary>
/// Signature for events related to drag and drop
/// </summary>
/// <param name="control">Specifies the control for which the event was generated</param>
/// <param name="dragEvent">The event arguments related to the event</param>
[dfEventCategory( "Drag and Drop" )]
public delegate void DragEventHandler( dfControl control, dfDragEventArgs dragEvent );
