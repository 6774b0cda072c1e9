/*
 * Club list view for choosing a club; its only code is the InitializeComponent call.
 */
using BradeNor.DX.ChooseClub.Models;
using BradeNor.DX.ChooseClub.ViewModels;
#nullable enable

namespace BradeNor.DX.ChooseClub.Views.List;

public partial class ChooseAClubListView : ContentView
{
    public ChooseAClubListView()
    {
        InitializeComponent();
    }
}
