/// <summary>
/// Signature for events related to mouse and touchscreen input
/// </summary>
/// <param name="control">Specifies the control for which the event was generated</param>
/// <param name="touchData">The event arguments related to the touch event</param>
[dfEventCategory( "Mouse Input" )]
public delegate void ControlMultiTouchEventHandler( dfControl control, dfTouchEventArgs touchData );
