/*
 * Grid cell that passes write-only values through to the View and InfoIcon elements in its markup
 * and turns a tap on the info icon into a command call.
 */
using System.Windows.Input;
using BradeNor.OfferCarousel.Views;

namespace BradeNor.BillingInfo.Views;

public partial class BillingSummaryCellView : Grid
{
    /// <summary>
    /// Written only by InfoIconCommand and read only by OnInfoIconTapped; stays null until a
    /// command is assigned.
    /// </summary>
    ICommand _infoIconCommand;

    public BillingSummaryCellView()
    {
        InitializeComponent();
    }

    public string Value
    {
        set => View.Text = value;
    }
    public string SecondValue
    {
        set => View.SecondValue = value;
    }

    public string LeftContent
    {
        set => View.LeftContent = value;
    }

    public string BottomContent
    {
        set => View.BottomContent = value;
    }

    public Color RightContentColor
    {
        set => View.Color = value;
    }

    public bool IsInfoIconVisible
    {
        set => InfoIcon.IsVisible = value;
    }

    public ICommand InfoIconCommand
    {
        set => _infoIconCommand = value;
    }

    public LayoutOptions RightContentVerticalOptions
    {
        set => View.VerticalOptions = value;
    }

    void OnInfoIconTapped(object sender, EventArgs e)
    {
        // Because of the null-conditional call, a tap before any command is set does nothing; the
        // command always receives a null parameter.
        _infoIconCommand?.Execute(null);
    }
}
