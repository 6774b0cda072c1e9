namespace LORVINOR.Forms.DX.Perks.Popups;

/// <summary>
/// What a popup shown beside its button is opened with: its value (the current sort, a search's
/// query) and a second one (the search's results count); where its content sits does not matter
/// on a popup shown as a page.
/// </summary>
public class DynamicPopupOptions(object value, object secondValue = null, double contentPositionX = 0, double contentPositionY = 0)
{
    public object Value { get; } = value;

    public object SecondValue { get; } = secondValue;
}

/// <summary>
/// The edge of the screen a popup is shown at.
/// </summary>
public enum AbsoluteEdgePosition
{
    TopRight,
}
