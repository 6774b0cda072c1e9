/*
 * Code-behind for a chip that shows both a name and an icon, each bound through a write-only
 * setter to a field of a chip view model.
 */
using CommunityToolkit.Maui.Markup;
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Forms;
using BradeNor.CustomControls;
using BradeNor.Utils;

namespace BradeNor.Workouts.Filter.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class IconFilterChipView : ExtendedBorder
{
    public IconFilterChipView() => InitializeComponent();
    public string ChipsText { set => NameLabel.Bindings(Label.TextProperty, static (HugeFilterChipViewModel viewModel) => viewModel.Name, source: value); }
    /// <summary>
    /// The icon's Source is bound to the IconSource of whatever object is assigned here, in the
    /// same way ChipsText binds the label's text.
    /// </summary>
    public ImageSource Source { set => Icon.Bindings(ImageReaderView.SourceProperty, static (HugeFilterChipViewModel viewModel) => viewModel.IconSource, source: value); }
}
