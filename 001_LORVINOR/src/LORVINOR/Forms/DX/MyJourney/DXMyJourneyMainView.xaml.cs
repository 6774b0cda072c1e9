/*
 * When the binding context is a main journey view model, its Initialized event binds the tracker
 * view model to FitnessTrackerView and starts loading it; the handler is hooked before
 * InitializeComponent.
 */
using System.Diagnostics.CodeAnalysis;
using CommunityToolkit.Maui.Views;

namespace LORVINOR.Forms.DX.MyJourney;

public partial class DXMyJourneyMainView
{
    public DXMyJourneyMainView()
    {
        BindingContextChanged += (_, _) =>
        {
            if (BindingContext is DXMyJourneyMainViewModelBase vm)
            {
                vm.Initialized += _ =>
                {
                    if (vm.TrackerViewModel != null)
                    {
                        FitnessTrackerView.BindingContext = vm.TrackerViewModel;
                        FitnessTrackerView.LoadViewAsync();
                    }
                };
            }
        };
        
        InitializeComponent();
    }
}
