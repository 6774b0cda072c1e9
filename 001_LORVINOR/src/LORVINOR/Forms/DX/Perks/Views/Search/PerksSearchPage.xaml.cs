/*
 * Search page code-behind that focuses the search field on arrival and switches between its
 * default and results views as the view model's State changes. Cleanup unhooks that handler and
 * clears the binding context.
 */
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
		// Focus is set again on each navigation to this page, not just on the first.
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
			// Each of the first two cases shows its own view and hides the other; an unlisted
			// state hides both views.
			switch ( vm.State )
			{
				case PerksSearchStates.Default:
					DefaultView.IsVisible = true;
					SearchResultsView.IsVisible = false;
					break;
				case PerksSearchStates.Suggestions:
					SearchResultsView.IsVisible = true;
					DefaultView.IsVisible = false;
					// The suggestions state also takes focus away from the search field.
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
