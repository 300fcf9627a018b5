/// <summary>
/// Maps possible orientation values for any directional progress bar control
/// </summary>
public enum dfControlOrientation
{
    /// <summary>
    /// Horizontal is value 0, so it is the default orientation.
    /// </summary>
    Horizontal,
    Vertical
}
