/*
 * NearMeButton is a Grid subclass whose only code runs InitializeComponent.
 */
using BradeNor.DX.ChooseClub.ViewModels;
#nullable enable

namespace BradeNor.DX.ChooseClub.Views.List;

public partial class NearMeButton : Grid
{
    public NearMeButton()
    {
        InitializeComponent();
    }
}
