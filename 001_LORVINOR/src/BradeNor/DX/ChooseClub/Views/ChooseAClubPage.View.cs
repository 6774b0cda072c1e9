/*
 * Code-behind for the club chooser, which the view model drives through IChooseAClubView. The
 * constructor creates the view model with the page itself as the view, then gives the search bar,
 * list and map their data sources and the list and map icon commands. After that, the view model
 * pushes texts, states and selections into the child views through the interface's setters.
 */
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Forms;
using BradeNor.DX.ChooseClub.Utils;
using BradeNor.DX.ChooseClub.ViewModels;
using BradeNor.DX.ChooseClub.Views.Search;

namespace BradeNor.DX.ChooseClub.Views;

/// <summary>
/// Finds clubs by text or near the member, on a list or a map, and chooses one as the mode says.
/// </summary>
public partial class ChooseAClubPage : IChooseAClubView
{
	public ChooseAClubPage(ChooserMode mode)
	{
		InitializeComponent();
		// Must come first: the lines below read ViewModel, which casts BindingContext.
		BindingContext = new ChooseAClubViewModel(mode, this, MauiProgram.Services);
		// The search bar's suggestions come from the view model's search state.
		SearchBar.ItemsSource = ViewModel.SearchVM;
		// The list and the map share these page-owned collections, so filling them updates both
		// views.
		ListView.FavoriteClubs = FavoriteClubs;
		MapView.Clubs = MapClubs;
		// The list and map icons only switch the view model's state.
		DXListIconOnSelectedCommand = new Command(() => ViewModel.State = DXChooseAClubState.List);
		DXMapIconOnSelectedCommand = new Command(() => ViewModel.State = DXChooseAClubState.Map);
	}

	/// <summary>
	/// The cast throws if BindingContext is replaced with another type.
	/// </summary>
	ChooseAClubViewModel ViewModel => (ChooseAClubViewModel)BindingContext;

	ICommand DXListIconOnSelectedCommand { get; }

	ICommand DXMapIconOnSelectedCommand { get; }

	public bool BackButtonVisible
	{
		set => BackButtonBehavior.IsVisible = value;
	}

	public ExtendedObservableCollection<ClubCardViewModel> FavoriteClubs { get; } = [];

	public ExtendedObservableCollection<ClubCardViewModel> MapClubs { get; } = [];

	public ICommand ItemSelectedCommand
	{
		set => MapView.ItemSelectedCommand = value;
	}

	public string ClubSearchBarText
	{
		get => SearchBar.Text;
		set => SearchBar.Text = value;
	}

	/// <summary>
	/// Leaving the search bar ends its suggestions.
	/// </summary>
	public bool ClubSearchBarFocused
	{
		set
		{
			// Gaining focus does nothing; only losing focus ends the suggestions.
			if (value)
				return;
			UnfocusSearchBar();
			// Suggestions are disabled and cleared only when the items source is a
			// SearchStateViewModel.
			if (SearchBar.ItemsSource is SearchStateViewModel suggestions)
			{
				suggestions.IsSearchSuggestionsDisabled = true;
				suggestions.ClearSearchSuggestions();
			}
		}
	}

	public SearchStatus SearchStatus
	{
		set => ListView.SearchStatus = value;
	}

	public LocationButtonState CurrentLocationButtonState { get; set; }

	ChooseAClubSearchView IChooseAClubView.SearchBar => SearchBar;

	public ChooseAClubById ById { get; } = new();

	/// <summary>
	/// With displayCallout false, the map's selection is cleared instead of set.
	/// </summary>
	public void SelectClub(ClubCardViewModel club, bool displayCallout) => MapView.SelectedClub = displayCallout ? club : null;
}
