/*
 * ListFooterView is a ContentView whose only code runs InitializeComponent.
 */
using BradeNor.DX.ChooseClub.ViewModels;
#nullable enable

namespace BradeNor.DX.ChooseClub.Views.List;

public partial class ListFooterView : ContentView
{
    public ListFooterView()
    {
        InitializeComponent();
    }
}
