namespace LORVINOR.Forms.CustomControls;

/// <summary>
/// A layout that holds the views of a content's states (default, loading, error...) over one another.
/// </summary>
public class VisibilityStateLayout : Grid
{
}
