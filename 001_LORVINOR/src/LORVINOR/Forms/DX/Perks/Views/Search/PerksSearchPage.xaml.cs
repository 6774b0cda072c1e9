using System.ComponentModel;
using LORVINOR.Forms.DX.Perks.Models;
using LORVINOR.Forms.DX.Perks.ViewModels;

namespace LORVINOR.Forms.DX.Perks.Views.Search;

public partial class PerksSearchPage 
{
	public PerksSearchPage( )
	{
		InitializeComponent();
	}

	protected override void OnNavigatedTo( NavigatedToEventArgs args )
	{
		base.OnNavigatedTo(args);
		// Puts the cursor in the search field as soon as the page is shown.
		SearchField.Focus();
	}

	protected override void OnPageCleanup( )
	{
		if ( BindingContext is PerksSearchViewModel vm )
			vm.PropertyChanged -= ViewModelOnPropertyChanged;
		BindingContext = null;
	}
    
	private void ViewModelOnPropertyChanged( object sender, PropertyChangedEventArgs e )
	{
		if ( BindingContext is not PerksSearchViewModel vm )
			return;

		if ( e.PropertyName == nameof(PerksSearchViewModel.State) )
		{
			// The first two cases only show their own view and hide nothing; only an unlisted
			// state hides both views.
			switch ( vm.State )
			{
				case PerksSearchStates.Default:
					DefaultView.IsVisible = true;
					break;
				case PerksSearchStates.Suggestions:
					SearchResultsView.IsVisible = true;
					// Dismisses the keyboard once results arrive.
					SearchField.Unfocus();
					break;
				default:
					DefaultView.IsVisible = false;
					SearchResultsView.IsVisible = false;
					break;
			}
		}		
	}
}
