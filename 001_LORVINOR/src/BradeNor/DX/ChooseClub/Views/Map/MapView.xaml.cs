/*
 * Links the map control to a bound ListViewModel in both directions. Club resets and selections
 * flow from the view model into the map. Move and zoom requests flow from the map to the view
 * model's map state. Each handler reads BindingContext again when it runs, so a view that is no
 * longer bound to a ListViewModel does nothing.
 */
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Resources;
using LORVINOR.Services;
using BradeNor.DX.ChooseClub.Models;
using BradeNor.DX.ChooseClub.ViewModels;
#nullable enable

namespace BradeNor.DX.ChooseClub.Views.Map;

public partial class MapView : ContentView
{
    public MapView()
    {
        InitializeComponent();
    }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        if (BindingContext is not ListViewModel viewModel)
        {
            return;
        }

        // Unsubscribing before subscribing stops the handlers from stacking when the same view
        // model is bound again.
        viewModel.Clubs.Reset -= ClubsOnReset;
        viewModel.ClubSelected -= ViewModelOnClubSelected;
        MapViewControl.MapMoveRequested -= OnMapMoveRequested;
        MapViewControl.MapZoomRequested -= OnMapZoomRequested;

        viewModel.Clubs.Reset += ClubsOnReset;
        viewModel.ClubSelected += ViewModelOnClubSelected;
        MapViewControl.MapMoveRequested += OnMapMoveRequested;
        MapViewControl.MapZoomRequested += OnMapZoomRequested;
    }

    /// <summary>
    /// Resets arriving while BindingContext is not a ListViewModel are ignored.
    /// </summary>
    private void ClubsOnReset()
    {
        if (BindingContext is ListViewModel viewModel)
        {
            MapViewControl.SetClubs(viewModel.Clubs);
        }
    }

    private void ViewModelOnClubSelected(object? sender, ClubSelectedEventArgs e) =>
        MapViewControl.SetSelectedClub(e.ClubCard);

    private void OnMapMoveRequested(object? sender, MapPositionChangedEventArgs e)
    {
        // A request is dropped when MapState is null or reports that it is handling an execution.
        if (BindingContext is ListViewModel { MapState: { IsHandlingExecution: false } state } viewModel)
        {
            state.MoveRequested(viewModel, e);
        }
    }

    private void OnMapZoomRequested(object? sender, MapZoomChangedEventArgs e)
    {
        // The same guard as for moves keeps zoom requests from reaching the state while it is
        // busy.
        if (BindingContext is ListViewModel { MapState: { IsHandlingExecution: false } state } viewModel)
        {
            state.ZoomRequested(viewModel, e);
        }
    }
}
