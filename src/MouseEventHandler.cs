/// <summary>
/// Signature for events related to mouse and touchscreen input
/// </summary>
/// <param name="control">Specifies the control for which the event was generated</param>
/// <param name="mouseEvent">The event arguments related to the mouse event</param>
[dfEventCategory( "Mouse Input" )]
public delegate void MouseEventHandler( dfControl control, dfMouseEventArgs mouseEvent );
