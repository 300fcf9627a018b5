/// <summary>
/// Signature for events related to control hierarchies
/// </summary>
/// <param name="container">Represents the container control</param>
/// <param name="child">Represents the control that was added to or removed from the host container</param>
[dfEventCategory( "Child Controls" )]
public delegate void ChildControlEventHandler( dfControl container, dfControl child );
