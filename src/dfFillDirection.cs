/// <summary>
/// Describes how a ProgressBar value is represented graphically
/// </summary>
public enum dfFillDirection
{
    /// <summary>
    /// Horizontal is value 0, so it is the default fill direction.
    /// </summary>
    Horizontal,
    Vertical
}
