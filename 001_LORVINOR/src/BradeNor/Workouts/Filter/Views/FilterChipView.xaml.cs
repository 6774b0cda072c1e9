/*
 * Code-behind for a chip border that loads its compiled XAML and, through a write-only property,
 * binds its name label to a chip view model's Name.
 */
using CommunityToolkit.Maui.Markup;
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Forms;
using BradeNor.CustomControls;
using BradeNor.Utils;

namespace BradeNor.Workouts.Filter.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class FilterChipView : ExtendedBorder
{
    public FilterChipView() => InitializeComponent();
    /// <summary>
    /// The assigned value becomes the binding source, and the label reads its Name through a
    /// compiled lambda instead of a string path.
    /// </summary>
    public string ChipsText { set => NameLabel.Bindings(Label.TextProperty, static (HugeFilterChipViewModel viewModel) => viewModel.Name, source: value); }
}
