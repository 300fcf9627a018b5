/// <summary>
/// Signature for events related to control property changes
/// </summary>
/// <param name="control">Specifies the control for which the event was generated</param>
/// <param name="value">Represents the new value for the property that changed</param>
[dfEventCategory( "Properties" )]
public delegate void PropertyChangedEventHandler<T>( dfControl control, T value );
