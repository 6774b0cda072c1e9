/*
 * Indicator item whose Color and SelectedColor set the backgrounds of its two inner indicator
 * elements.
 */
namespace BradeNor.CustomControls;

public partial class IndicatorItemView : Border
{
    public Color Color { set => Indicator.Background = value; }
    public Color SelectedColor { set => SelectedIndicator.BackgroundColor = value; }

    public IndicatorItemView()
    {
        InitializeComponent();
    }
}
