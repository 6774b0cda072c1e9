/*
 * Code-behind for the workouts tab's content view, which does nothing beyond loading its markup.
 */
using BradeNor.Workouts.Landing.ViewModels;
using LORVINOR.Forms.DX.MyJourney;
using CommunityToolkit.Mvvm.Messaging;
using LORVINOR.Forms;

namespace BradeNor.Home.Views;

public partial class WorkoutsTabView : ContentView
{
    public WorkoutsTabView()
    {
        InitializeComponent();
    }
}
