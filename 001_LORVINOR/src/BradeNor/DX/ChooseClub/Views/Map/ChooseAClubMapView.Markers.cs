using System.Windows.Input;
using BradeNor.DX.ChooseClub.Utils;
using BradeNor.DX.ChooseClub.ViewModels;

namespace BradeNor.DX.ChooseClub.Views.Map;

/// <summary>
/// The map: the clubs it marks around its centre; a tapped mark shows its club's card.
/// </summary>
public partial class ChooseAClubMapView : ContentView
{
	ClubCardViewModel _selectedClub;

	public ExtendedObservableCollection<ClubCardViewModel> Clubs
	{
		set => Markers.ItemsSource = value;
	}

	public ICommand ItemSelectedCommand
	{
		set => Markers.SelectionChangedCommand = value is null ? null : new Command(() => value.Execute(Markers.SelectedItem));
	}

	public ClubCardViewModel SelectedClub
	{
		get => _selectedClub;
		set
		{
			_selectedClub = value;
			Callout.BindingContext = value;
			Callout.IsVisible = value is not null;
		}
	}
}
