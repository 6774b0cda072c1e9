using System;
using LORVINOR.Core;
using BradeNor;
using System.Windows.Input;
using System.Collections.Generic;
using CommunityToolkit.Mvvm.Input;

namespace LORVINOR.Forms.DX.RegionDetection;

public class DXRegionDetectionBottomPopupViewModel : ViewModelBase
{
    private readonly INativeUIService _nativeService;
    private readonly Action<SupportedCountry> _closeCallback;
    private readonly IDialogService _dialogService;
    private SupportedCountry _autoDetectedCountry;
    private List<DXRegionItemModel> _regions;

    /// <summary>
    /// The list has to be set before the select handler runs, or the ForEach has nothing to work
    /// on.
    /// </summary>
    public List<DXRegionItemModel> Regions 
    { set => _regions = value; }

    public ICommand SaveCommand { get; private set; }
    public ICommand CloseCommand { get; private set; }
    public ICommand SelectCommand { get; private set; }

    private void SelectHandler(DXRegionItemModel arg)
    {
        // Exactly one region ends up selected. Passing an item not in the list clears every
        // selection.
        _regions.ForEach(r => r.Selected = (r == arg));
        (SaveCommand as IRelayCommand)?.NotifyCanExecuteChanged();
    }
}
