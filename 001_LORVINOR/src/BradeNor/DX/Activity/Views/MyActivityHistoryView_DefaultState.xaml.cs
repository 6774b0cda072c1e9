/*
 * Code-behind for the default state of the activity history view. It is a VerticalStackLayout
 * whose children come from compiled XAML, which InitializeComponent loads in the constructor.
 */
using Microsoft.Maui.Controls.Xaml;
using BradeNor.DX.Activity.ViewModels;
using LORVINOR.Utilities;
using LORVINOR.Forms.DX.ActivityHistory;

namespace BradeNor.DX.Activity.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class MyActivityHistoryView_DefaultState : VerticalStackLayout
{
    public MyActivityHistoryView_DefaultState()
    {
        InitializeComponent();
    }
    static void NormalizeItemsSource(MyActivityHistoryViewModel vm, SmartObservableCollection<DXMyJourneyHistoryItemBase> collection)
    {

    }
}
