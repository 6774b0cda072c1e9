/*
 * Creates a TutorialListPageViewModel as the binding context and exposes its search and clear
 * commands as page properties, captured once at construction.
 */
using Microsoft.Maui.Controls;
using LORVINOR.Forms;
using System.Windows.Input;

namespace BradeNor.Workouts.Tutorials;

public partial class TutorialListPage : ContentPageBase
{
    public ICommand SearchCommand { get; private set; }
    public ICommand ClearCommand { get; private set; }

    public TutorialListPage()
    {
        InitializeComponent();
        var viewModel = new TutorialListPageViewModel();
        BindingContext = viewModel;
        SearchCommand = viewModel.SearchCommand;
        ClearCommand = viewModel.ClearCommand;
    }
}
