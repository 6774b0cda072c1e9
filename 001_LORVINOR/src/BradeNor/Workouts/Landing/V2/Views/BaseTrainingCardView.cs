/*
 * Styles a tappable training card from a PredefinedRoutineViewModel binding context. On a context
 * change it gives its Touch element the view model's details command. It then builds a diagonal
 * three-stop gradient into Resources["GradientOne"], runs the corner and gradient-direction
 * helpers, and paints CardRoot with that brush. Subclasses call this handler first and then set
 * LabelColor to colour the labels.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using CommunityToolkit.Maui.Core;
using CommunityToolkit.Maui.Views;
using FFImageLoading.Maui;
using CommunityToolkit.Maui.Behaviors;
using Microsoft.Maui.Controls.Shapes;
using LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;
using LORVINOR.Models;

namespace BradeNor.Workouts.Landing.V2.Views;

public abstract partial class BaseTrainingCardView : Grid
{
    /// <summary>
    /// Shows the card only when the new value is non-null, and changes IsVisible only when
    /// null-ness flips, so null to null or value to value leaves visibility as it was.
    /// </summary>
    private static void CommandPropertyChanged(BindableObject bindable,
        object oldValue, object newValue)
    {
        var view = (BaseTrainingCardView)bindable;
        
        bool hasNewText = newValue is not null;
        bool hadPreviousText = oldValue is not null;

        if (hasNewText != hadPreviousText)
        {
            view.IsVisible = hasNewText;
        }
    }
    
    public ICommand Command { set
    {
        Touch.Command = value;
    } }

    public Color LabelColor
    {
        set
        {
            TitleLabel.TextColor = value;
            if (BindingContext is PredefinedRoutineViewModel vm)
            {
                ProgramNameLabel.TextColor = value;
                // Both program-name elements are hidden when ProgramName is empty; for any other
                // binding context only the title colour changes.
                ProgramNameLabel.IsVisible = vm.ProgramName.Length > 0;
                ProgramName.IsVisible = vm.ProgramName.Length > 0;
            }
        }
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();
        // A context that is not a PredefinedRoutineViewModel yields null here, which clears the
        // Touch command before the early return below.
        Command = (BindingContext as PredefinedRoutineViewModel)?.NavigateToDetailsPageCommand;

        if (BindingContext is not PredefinedRoutineViewModel viewModel)
            return;
        
        // Stops run from LabelColor at 0 through GradientLight at 0.4 to GradientDark at 0.9,
        // along the diagonal from the top-left (0,0) to the bottom-right (1,1).
        Resources["GradientOne"] = new LinearGradientBrush
        {
            GradientStops = new GradientStopCollection
            {
                new GradientStop
                {
                    Color = viewModel.LabelColor, Offset = 0
                },
                new GradientStop
                {
                    Color = viewModel.GradientLight, Offset = 0.4f
                },
                new GradientStop
                {
                    Color = viewModel.GradientDark, Offset = 0.9f
                }

            },
            StartPoint = new Point(0, 0),
            EndPoint = new Point(1, 1)
        };

        AddFullRoundedCorners(viewModel);
        StartGradientDirection();

        // The brush is read back from Resources after the two helper calls, so whatever is stored
        // under that key at this point becomes the background.
        CardRoot.Background = Resources["GradientOne"] as LinearGradientBrush;
    }
    

    private void ResetTouchBehavior() => Touch.ResetTouchBehavior();

    protected BaseTrainingCardView()
    {
        
    }
}
