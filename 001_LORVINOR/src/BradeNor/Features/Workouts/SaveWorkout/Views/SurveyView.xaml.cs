/*
 * Fills IndicatorView with one indicator per action of a SurveyContainerViewModel. The handler
 * subscribes to binding-context changes, and each change of context to a survey container adds
 * that container's actions. The field remembers the last container that was added, so setting the
 * same instance again adds nothing.
 */
using System.Diagnostics.CodeAnalysis;
using BradeNor.Features.Workouts.SaveWorkout.ViewModels;
using BradeNor.CustomControls;

namespace BradeNor.Features.Workouts.SaveWorkout.Views;

public partial class SurveyView : Grid
{
    /// <summary>
    /// Last view model whose actions were added; null until the first one arrives.
    /// </summary>
    private SurveyContainerViewModel? _populatedViewModel;

    public SurveyView()
    {
        InitializeComponent();

        // A handler change keeps a single subscription, and the items of a view model are added
        // only once.
        EventHandler onContextChanged = (_, _) =>
        {
            if (IndicatorView.BindingContext is not SurveyContainerViewModel viewModel)
            {
                return;
            }

            // A reference check, so only the very same instance is skipped; a new instance adds
            // its actions.
            if (ReferenceEquals(viewModel, _populatedViewModel))
            {
                return;
            }

            _populatedViewModel = viewModel;

            foreach (ICarouselViewItem item in viewModel.Actions)
            {
                // Each indicator's highlighted state overrides its background with the selected
                // color.
                IndicatorItemData data = new ()
                {
                    Highlighted = IndicatorItemData.DatabindingStyleOverride.ToEquatable(new List<(BindableProperty, object?)>
                    {
                        (IndicatorItemView.BackgroundProperty, IndicatorItemData.SelectedColor),
                    }),
                };

                // The item's own Visible flag sets the indicator's initial visibility; the result
                // of Add is discarded.
                _ = IndicatorView.Add(item, data, item.Visible);
            }
        };

        HandlerChanged += (_, _) =>
        {
            IndicatorView.BindingContextChanged -= onContextChanged;
            IndicatorView.BindingContextChanged += onContextChanged;
        };
    }

    [MemberNotNull(nameof(IndicatorView))]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
    private void InitializeComponent()
    {
        global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(SurveyView));
    }
}
