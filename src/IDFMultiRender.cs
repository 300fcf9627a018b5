/// <summary>
/// Interface for controls that can generate more than one RenderData buffer
/// </summary>
public interface IDFMultiRender
{
    /// <summary>
    /// Returns every RenderData buffer the control produces, gathered in one dfList.
    /// </summary>
    dfList<dfRenderData> RenderMultiple();
}
