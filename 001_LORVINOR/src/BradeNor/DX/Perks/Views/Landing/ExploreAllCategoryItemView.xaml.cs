/*
 * Item-sized content view built from XAML that takes a selection command through a write-only
 * property.
 */
using System.Windows.Input;
using LORVINOR.Forms;
using LORVINOR.Forms.DX.Perks.ViewModels.Landing;

namespace BradeNor.DX.Perks.Views.Landing;

public partial class ExploreAllCategoryItemView : ContentView
{
    public ExploreAllCategoryItemView()
    {
        InitializeComponent();
    }

    public ICommand SelectCommand
    {
        set {}
    }
}
