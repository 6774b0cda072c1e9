/*
 * Loading indicator for activity history, with no XAML and no added behaviour.
 */
using LORVINOR.Forms;

namespace BradeNor.DX.Activity.Views;

public class MyActivityHistoryView_LoadingState : LoadingIndicator {
    public MyActivityHistoryView_LoadingState() {
    }
}
