/*
 * Keeps a single back-button toolbar item in step with PerkDetailsViewModel: scrolling off the top
 * fills it on dark backgrounds, and color changes rebuild it.
 */
using System.ComponentModel;
using LORVINOR.Forms.DX.Perks.Controls;
using LORVINOR.Forms.DX.Perks.ViewModels;
using Microsoft.Maui.Controls.Shapes;

namespace LORVINOR.Forms.DX.Perks.Views;

public partial class PerkDetailsPage : ContentPageBase
{
	protected override void OnPageCleanup( )
	{
		// Unhooking happens while the view model is still the binding context, before that context
		// is cleared.
		if ( BindingContext is PerkDetailsViewModel vm )
			vm.PropertyChanged -= ViewModelOnPropertyChanged;
		
		BindingContext = null;
	}
    
	private void ScrollView_OnScrolled( object sender, ScrolledEventArgs e )
	{
		// Only a dark back-button background (BackgroundIsLight false) reacts to scrolling; any
		// other context returns at once.
		if ( BindingContext is not PerkDetailsViewModel { BackButton.BackgroundIsLight: false } viewModel )
			return;
		
		var show = e.ScrollY > 0;
		// The button is rebuilt only when the filled state flips, e.g. when ScrollY moves from 0
		// to 12, not on every scroll event.
		if ( viewModel.IsBackButtonFilled != show )
		{
			viewModel.IsBackButtonFilled = show;
			UpdateToolbarButtonBackground( );
		}
	}

	private void ViewModelOnPropertyChanged( object sender, PropertyChangedEventArgs e )
	{
		if ( e.PropertyName == nameof(PerkDetailsViewModel.BackButtonBackgroundColor) ||
		     e.PropertyName == nameof(PerkDetailsViewModel.BackButtonForegroundColor) )
		{
			UpdateToolbarButtonBackground( );
		}
	}
	
	private void UpdateToolbarButtonBackground( )
	{
		if ( BindingContext is not PerkDetailsViewModel vm )
			return;

		Button button = new () { ImageSource = "back_arrow_dark.png" };
		button.Command = vm.EmptyBackCommand;
		button.IsVisible = vm.HasBackButton;
		
		button.Background = vm.BackButtonBackgroundColor;
		button.TextColor = vm.BackButtonForegroundColor;

		button.HeightRequest = 44;
		button.WidthRequest = 44;
		// 44 / 2 gives a radius of 22, so the button is round.
		button.CornerRadius = (int)button.WidthRequest / 2;

		button.Padding = 0;

		ToolbarItem toolbarItem = new ( ) { Text = "Back" };
		toolbarItem.SetValue( CustomToolbarButton.IsVisibleProperty, vm.HasBackButton );
		toolbarItem.SetValue( CustomToolbarButton.BackButtonIsEnabledProperty, true );
		toolbarItem.SetValue( CustomToolbarButton.ControlProperty, button );

		// Clearing first leaves exactly one toolbar item after each rebuild.
		ToolbarItems.Clear();
		ToolbarItems.Add(toolbarItem);
	}
}
