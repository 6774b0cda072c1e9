/*
 * Queues dispatcher work when a PerksViewModel binding context arrives with a category already
 * selected, or when its SelectedCategory changes.
 */
using System.ComponentModel;
using LORVINOR.Forms.DX.Perks.ViewModels.Landing;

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
        // A context without a selected category queues nothing.
        if ( BindingContext is PerksViewModel vm && vm.SelectedCategory is not null )
        {
            UpdateScroll( );
        }
    }

    void ViewModelPropertyChanged( object sender, PropertyChangedEventArgs e )
    {
        if ( e.PropertyName == nameof(PerksViewModel.SelectedCategory) )
            UpdateScroll( );
    }

    void UpdateScroll( )
    {
        // The context is checked again inside the dispatched action, because it may change before
        // the action runs.
        Dispatcher.Dispatch( () =>
        {
            if ( BindingContext is PerksViewModel { SelectedCategory: not null } vm )
            {
                var category = vm.SelectedCategory;
            }
        } );
    }
}
