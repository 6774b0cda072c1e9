/*
 * Code-behind for a club-selection page whose toolbar shows one of two toggle buttons, or neither
 * while offline. OnNavigatedTo clears the club service's check-in flag, subscribes to search-bar
 * focus and view-model property changes, creates both toolbar items, then refreshes the toolbar.
 * OnPageCleanup undoes those subscriptions, resets and cleans up the view model, and removes both
 * items. The toolbar is rebuilt whenever the view model's State changes or the offline view is
 * re-evaluated.
 */
using System.ComponentModel;

using Microsoft.Maui.Controls;

using LORVINOR.Core.Interfaces.Services;
using LORVINOR.Forms;
using BradeNor.DX.ChooseClub.Models;
using BradeNor.DX.ChooseClub.ViewModels;
using Serilog;

namespace BradeNor.DX.ChooseClub.Views;

public partial class ChooseAClubPage : ContentPageBase
{
	/// <summary>
	/// Both items stay null until OnNavigatedTo creates them.
	/// </summary>
	private ToolbarItem ShowMapButton = null!;
	private ToolbarItem ShowListButton = null!;

	public void UnfocusSearchBar()
	{
		SearchBar.Unfocus();
		ViewModel.IsSearchBarFocused = false;
	}
	void OnSearchBarFocused(object? sender, FocusEventArgs e)
	{
		ViewModel.IsSearchBarFocused = e.IsFocused;
	}

	public override void SetOfflineViewIfNeeded(bool forceShow = false)
	{
		// The toolbar is refreshed after the base offline check so the buttons reflect the current
		// offline flag.
		base.SetOfflineViewIfNeeded(forceShow);
		RefreshBindableToolbarItems();
	}

	protected override void OnNavigatedTo(NavigatedToEventArgs args)
	{
		base.OnNavigatedTo(args);

		IClubService clubService = ViewModel.ClubService;
		clubService.IsCheckInProgress = false;

		SearchBar.Focused += OnSearchBarFocused;
		ViewModel.PropertyChanged += StateHandle;

		ShowListButton = new ToolbarItem()
		{
			IconImageSource = "icnsearch.png",
			Command = DXListIconOnSelectedCommand,
			AutomationId = "ConCheckIn::showList"
		};
		ShowMapButton = new ToolbarItem()
		{
			IconImageSource = "mapiconcheckin.png",
			Command = DXMapIconOnSelectedCommand,
			AutomationId = "ConCheckIn::showMap"
		};
		RefreshBindableToolbarItems();
	}

	protected override void OnAppearing()
	{
		base.OnAppearing();

		// The returned task is discarded, so appearing does not wait for it.
		_ = ViewModel.AppearingAsync();
	}

	protected override void OnDisappearing()
	{
		base.OnDisappearing();
		ViewModel?.DisappearingAsync();
	}

	protected override void OnPageCleanup()
	{
		base.OnPageCleanup();

		SearchBar.Focused -= OnSearchBarFocused;
		ViewModel.PropertyChanged -= StateHandle;

		ViewModel.ResetState();
		ViewModel.CleanUp();

		ToolbarItems.Remove(ShowListButton);
		ToolbarItems.Remove(ShowMapButton);
	}

	private void StateHandle(object? sender, PropertyChangedEventArgs args)
	{
		// Only State changes affect which button is shown; other properties are ignored.
		if (args.PropertyName != nameof(ViewModel.State))
			return;

		RefreshBindableToolbarItems();
	}

	private void RefreshBindableToolbarItems()
	{
		// Both are removed first so repeated refreshes never leave duplicates.
		ToolbarItems.Remove(ShowMapButton);
		ToolbarItems.Remove(ShowListButton);

		if (ViewModel.IsOffline)
			return;

		// In the List state the map button is shown; in any other state the list button is, so the
		// button switches views.
		if (ViewModel.State == DXChooseAClubState.List)
			ToolbarItems.Add(ShowMapButton);
		else
			ToolbarItems.Add(ShowListButton);
	}
}
