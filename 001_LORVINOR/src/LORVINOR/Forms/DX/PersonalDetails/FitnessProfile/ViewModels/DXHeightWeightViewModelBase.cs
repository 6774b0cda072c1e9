/*
 * Shared base for the height and weight steps of the fitness profile builder. It holds the
 * services, the member profile read from the PFX service, the info card being shown, and the entry
 * text and focus state. Subclasses supply ResetCard and IsResetButtonEnabled. The cancel and reset
 * handlers call ResetCard first, then leave edit mode or refresh the reset button. Unit changes
 * run through ChangeUnitWrapper, which marks that a change is in progress.
 */
using LORVINOR.Models;
using LORVINOR.Core;
using System.Windows.Input;
using Microsoft.Maui.Graphics;
using BradeNor;

namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.ViewModels;

public abstract partial class DXHeightWeightViewModelBase : DXFitnessProfileBuilderViewModelBase
{
	/// <summary>
	/// Cleared at the start of every unit change made through ChangeUnitWrapper.
	/// </summary>
	private bool _resetPreviousEntryValue;
	/// <summary>
	/// True only while the action passed to ChangeUnitWrapper is running.
	/// </summary>
	private bool _changeUnitInProgress;

    #region Services

    protected IPFX PfxService => _pfxService;
    protected IKeyboardHelperService KeyboardHelperService => _keyboardHelperService;
	protected IWearablesService WearableService => _wearablesService;
    protected IAppConfiguration AppConfiguration => _appConfiguration;

    #endregion

    #region Token: Fields

    private readonly IPFX _pfxService;
    private readonly IKeyboardHelperService _keyboardHelperService;
    private readonly IWearablesService _wearablesService;
    private readonly IAppConfiguration _appConfiguration;
    private MemberProfile _memberProfile;
    private readonly WeightUnits _defaultWeightUnits;
    private readonly HeightUnits _defaultHeightUnits;

    #endregion

    protected MemberProfile MemberProfile { get => _memberProfile; set => _memberProfile = value; }
    protected WeightUnits DefaultWeightUnits => _defaultWeightUnits;
    protected HeightUnits DefaultHeightUnits => _defaultHeightUnits;

    #region Token: Bindable

    private DXInfoCardViewModel _cardViewModel;

    public DXInfoCardViewModel CardViewModel
    {
        get => _cardViewModel;
        set
        {
            if (_cardViewModel == value)
                return;

            _cardViewModel = value;
            OnPropertyChanged();
        }
    }

    private string _entryOldText;

    private string _entryText;

    public string EntryText
    {
        get => _entryText;
        set
        {
            if (_entryText == value)
                return;

            _entryText = value;
            OnPropertyChanged();
        }
    }

    private bool _isEntryFocused;

    public bool IsEntryFocused
    {
        set
        {
            if (_isEntryFocused == value)
                return;

            _isEntryFocused = value;
            OnPropertyChanged();
        }
    }

    #endregion

    #region Token: Commands

    public ICommand CancelCommand { get; }
    public ICommand StartEditCommand { get; }

    private ICommand _keepOpenCommand;

    public ICommand KeepOpenCommand
    {
        set
        {
            if (_keepOpenCommand == value)
                return;

            _keepOpenCommand = value;
            OnPropertyChanged();
        }
    }

    private ICommand _focusEntryCommand;

    public ICommand FocusEntryCommand
    {
        set
        {
            if (_focusEntryCommand == value)
                return;

            _focusEntryCommand = value;
            OnPropertyChanged();
        }
    }

    public ICommand ResetCommand { get; }

    #endregion

    #region Token: Computed Properties

    /// <summary>
    /// This is evaluated on each read, so bindings see a new value only after UpdateWearableEnabled
    /// raises the change.
    /// </summary>
    public bool IsWearableEnabled => _wearablesService.AreWearablesSupported();
    public ICommand ToolbarItemCommand { get; }
    /// <summary>
    /// A null ProfileBuilderViewModel gives null == false, which is false, so the button is hidden;
    /// it is visible only outside edit mode.
    /// </summary>
    public override bool IsSaveButtonVisible => ProfileBuilderViewModel?.IsInEditMode == false;

    public void UpdateWearableEnabled()
    {
        OnPropertyChanged(nameof(IsWearableEnabled));
    }

    #endregion

    #region Token: Methods

    /// <summary>
    /// Replaces the profile that subclasses read in IsResetButtonEnabled and ResetCard, so it must
    /// run before either is used.
    /// </summary>
    protected void LoadData()
    {
        _memberProfile = _pfxService.GetUserProfile();
    }

    protected void HideKeyboardHandler()
    {
        _keyboardHelperService.HideKeyboardAsync();
    }

    protected void StartEditHandler()
    {
        _wearablesService.LogStartE2EPFConnectEvent();
        _wearablesService.LogPairingMethodEvent(PairingMethods.Manual);
    }

    /// <summary>
    /// Only forwards to the base; DXWeightViewModel overrides it again to react to EntryText
    /// changes and must call this first.
    /// </summary>
    protected override void OnPropertyChanged(string propertyName = null)
	{
		base.OnPropertyChanged(propertyName);
	}

    /// <summary>
    /// The flag is set before the action and cleared after it; if the action throws, the flag stays
    /// set.
    /// </summary>
    protected void ChangeUnitWrapper(Action action)
    {
        _changeUnitInProgress = true;
        _resetPreviousEntryValue = false;

        action();

        _changeUnitInProgress = false;
    }

    #endregion

    #region Token: Abstract

    /// <summary>
    /// The base version does nothing, so Cancel and Reset change only focus and edit state unless a
    /// subclass overrides it.
    /// </summary>
    protected virtual void ResetCard() { }

    protected abstract bool IsResetButtonEnabled { get; }

	#endregion

	#region Token: Event Handlers

	/// <summary>
	/// This writes the backing field, not IsEntryFocused, so no focus change notification is
	/// raised. The card is reset before the builder returns to card editing.
	/// </summary>
	private void CancelHandler()
	{
		_isEntryFocused = false;
		ResetCard();
		ProfileBuilderViewModel.EditCard();
		_keyboardHelperService.HideKeyboardAsync();
	}

	/// <summary>
	/// The reset-button change is raised after ResetCard so the binding reads the state the reset
	/// produced.
	/// </summary>
	private void ResetHandler()
	{
		ResetCard();
		OnPropertyChanged(nameof(IsResetButtonEnabled));
		_isEntryFocused = false;
	}

    #endregion
}
