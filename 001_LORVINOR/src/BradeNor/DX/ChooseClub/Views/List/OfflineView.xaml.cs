/*
 * This list-side OfflineView is a ContentView whose only code runs InitializeComponent.
 */
namespace BradeNor.DX.ChooseClub.Views.List;

public partial class OfflineView : ContentView
{
    public OfflineView()
    {
        InitializeComponent();
    }
}
