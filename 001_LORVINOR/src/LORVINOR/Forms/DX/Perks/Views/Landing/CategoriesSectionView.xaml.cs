using System.ComponentModel;
using LORVINOR.Forms.DX.Notifications.Helper;
using LORVINOR.Forms.DX.Perks.ViewModels;

namespace LORVINOR.Forms.DX.Perks.Views.Landing;

public partial class CategoriesSectionView : ContentView
{
    public CategoriesSectionView( )
    {
        InitializeComponent( );
    }

    protected override void OnBindingContextChanged( )
    {
        base.OnBindingContextChanged( );
        // Scrolling runs only when a category is already active on the new context.
        if ( BindingContext is PerksLandingViewModel vm && vm.ActiveCategory is not null )
        {
            UpdateScroll( );
        }
    }

    void ViewModelPropertyChanged( object sender, PropertyChangedEventArgs e )
    {
        if ( e.PropertyName == nameof(PerksLandingViewModel.ActiveCategory) )
            UpdateScroll( );
    }

    void UpdateScroll( )
    {
        // Deferred to the dispatcher, so the active category is read again when the work runs, not
        // when it was queued.
        Dispatcher.Dispatch( () =>
        {
            if ( BindingContext is PerksLandingViewModel { ActiveCategory: not null } vm )
            {
                var category = vm.ActiveCategory;
            }
        } );
    }
}
