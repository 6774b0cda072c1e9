/*
 * View model for the informational library list page. Items holds the routines in groups. Each
 * time the page appears it runs SelectItemCommand, and IsBusy hides the items while it is true.
 */
using System.Windows.Input;
using LORVINOR;
using Microsoft.Maui.Controls;
using CommunityToolkit.Mvvm.ComponentModel;
using BradeNor.Resources;
using LORVINOR.Forms.DX.Workouts.ViewModels.TabsContent;
using LORVINOR.Forms;
using LORVINOR.Forms.DX;
using LORVINOR.Forms.Upgrade;
using LORVINOR.Models;
using LORVINOR.Utilities;

namespace BradeNor.Workouts.InformationalLibrary;

public partial class InformationalLibraryPageViewModel : ViewModelBase
{
    private readonly IDialogService _dialogService;

    #region Properties

    private bool _isBusy;
    public bool IsBusy { get => _isBusy; set => SetField(ref _isBusy, value); }
    /// <summary>
    /// This value is derived from the field, so it always reads as the opposite of IsBusy's current
    /// value.
    /// </summary>
    public bool AreItemsVisible => !_isBusy;

    #endregion

    public bool IsOfflineNotificationVisible => IsNotConnected;

    #region Callbacks
    
    public override void PageAppearing()
    {
        // The command runs with a null parameter on every appearance.
        SelectItemCommand.Execute(null);
    }
    #endregion

    #region ICommand
    public ICommand SelectItemCommand { get; }
    #endregion

    #region ObservableCollections

    private SmartObservableCollection<RoutinesGroup> _items;
    public SmartObservableCollection<RoutinesGroup> Items { get => _items; set => SetField(ref _items, value); }

    #endregion
}
