/*
 * Code-behind for the journey tab's content view; it only loads its markup.
 */
using LORVINOR.Forms.DX.MyJourney;
using CommunityToolkit.Mvvm.Messaging;
using LORVINOR.Forms;

namespace BradeNor.Home.Views;

public partial class MyJourneyTabView : ContentView
{    
    public MyJourneyTabView()
    {
        InitializeComponent();
    }
}
