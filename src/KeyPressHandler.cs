/// <summary>
/// Signature for events related to keyboard input
/// </summary>
/// <param name="control">Specifies the control for which the event was generated</param>
/// <param name="keyEvent">The event arguments related to the event</param>
[dfEventCategory( "Keyboard Input" )]
public delegate void KeyPressHandler( dfControl control, dfKeyEventArgs keyEvent );
