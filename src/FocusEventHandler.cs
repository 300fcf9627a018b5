/// <summary>
/// Signature for events related to focus changes
/// </summary>
/// <param name="control">Specifies the control for which the event was generated</param>
/// <param name="args">Containes information related to the event</param>
[dfEventCategory( "Focus" )]
public delegate void FocusEventHandler( dfControl control, dfFocusEventArgs args );
