using BradeNor.CustomControls;
using LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;
using Microsoft.Maui.Controls.Shapes;

namespace BradeNor.Workouts.Landing.V2.Views;

/// <summary>
/// A workout's card: its views as each card's markup names them, and its rounded, gradient background.
/// </summary>
public abstract partial class BaseTrainingCardView
{
    const double CornerRadius = 12;

    TouchableBorder Touch => this.FindByName<TouchableBorder>(nameof(Touch));

    Label TitleLabel => this.FindByName<Label>(nameof(TitleLabel));

    Label ProgramNameLabel => this.FindByName<Label>(nameof(ProgramNameLabel));

    View ProgramName => this.FindByName<View>(nameof(ProgramName));

    Border CardRoot => this.FindByName<Border>(nameof(CardRoot));

    /// <summary>
    /// The card and its touch area have all four corners rounded.
    /// </summary>
    void AddFullRoundedCorners(PredefinedRoutineViewModel viewModel)
    {
        CardRoot.StrokeShape = new RoundRectangle { CornerRadius = CornerRadius };
        Touch.StrokeShape = new RoundRectangle { CornerRadius = CornerRadius };
    }

    /// <summary>
    /// The gradient starts at the card's top-left corner and ends at its bottom-right.
    /// </summary>
    void StartGradientDirection()
    {
        if (Resources["GradientOne"] is LinearGradientBrush gradient)
        {
            gradient.StartPoint = new Point(0, 0);
            gradient.EndPoint = new Point(1, 1);
        }
    }
}
