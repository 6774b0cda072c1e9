/*
 * Bindable row for a two-sided plan comparison, where each side has a code, an item text, a
 * description and an icon colour, and the row carries one more Color. Every property is write-only
 * and goes through SetPropertyAndTrack from the NotifyPropertyChanged base, so every assignment
 * follows that helper's change-notification path.
 */
namespace LORVINOR.Forms.DX.ClubInfo.ViewModels;

public partial class DXPlanCompareItem : NotifyPropertyChanged
{
    #region private fields
    private string _leftCode;
    private string _rightCode;
    private string _leftItemDescription;
    private string _rightItemDescription;
    private string _leftItem;
    private string _rightItem;
    private Color _leftIconColor;
    private Color _rightIconColor;
    private Color _color;
    #endregion

    #region Public Properties
    public string LeftCode
    {
        set => SetPropertyAndTrack(ref _leftCode, value);
    }

    public string RightCode
    {
        set => SetPropertyAndTrack(ref _rightCode, value);
    }

    public string LeftItemDescription
    {
        set => SetPropertyAndTrack(ref _leftItemDescription, value);
    }

    public string RightItemDescription
    {
        set => SetPropertyAndTrack(ref _rightItemDescription, value);
    }

    public Color LeftIconColor
    {
        set => SetPropertyAndTrack(ref _leftIconColor, value);
    }

    public Color RightIconColor
    {
        set => SetPropertyAndTrack(ref _rightIconColor, value);
    }

    public Color Color
    {
        set => SetPropertyAndTrack(ref _color, value);
    }

    public string LeftItem
    {
        set => SetPropertyAndTrack(ref _leftItem, value);
    }
    public string RightItem
    {
        set => SetPropertyAndTrack(ref _rightItem, value);
    }
    #endregion
}
