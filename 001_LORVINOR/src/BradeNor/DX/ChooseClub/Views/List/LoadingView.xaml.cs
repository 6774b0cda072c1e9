/*
 * LoadingView is a ContentView whose only code runs InitializeComponent.
 */
using BradeNor.DX.ChooseClub.ViewModels;

namespace BradeNor.DX.ChooseClub.Views.List;

public partial class LoadingView : ContentView
{
    public LoadingView()
    {
        InitializeComponent();
    }
}
