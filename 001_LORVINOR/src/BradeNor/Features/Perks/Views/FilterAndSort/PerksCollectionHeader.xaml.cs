/*
 * Content view with no logic of its own; its constructor only loads the layout defined in XAML.
 */
namespace BradeNor.Features.Perks.Views.FilterAndSort;

public class PerksCollectionHeader : ContentView
{
    public PerksCollectionHeader()
    {
        InitializeComponent();
    }

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Maui.Controls.SourceGen", "1.0.0.0")]
    private void InitializeComponent()
    {
        global::Microsoft.Maui.Controls.Xaml.Extensions.LoadFromXaml(this, typeof(PerksCollectionHeader));
    }
}
