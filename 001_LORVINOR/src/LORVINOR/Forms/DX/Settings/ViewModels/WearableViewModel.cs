/*
 * Drives a settings switch for a wearable data source. Setting IsAvailable disables the switch,
 * asks the source for its state, and may open a privacy screen and wait on _taskAccessScreen for
 * its result before re-enabling the switch. SetAvailableCheckBox is the single place where
 * IsChecked is written and the _onSetAvailable callback is raised. After a page disappears,
 * RecheckAccess re-reads the source state if _accessScreenOpenFlag is set. It may ask the user to
 * confirm turning sharing off. State-change events from the source also feed SetAvailableCheckBox.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Core;
using BradeNor;

namespace LORVINOR.Forms.DX.Settings.ViewModels;

public partial class WearableViewModel : DXSwitchViewModelBase
{
    /// <summary>
    /// Raised after each checked-state update, and also when the system prohibits device sync.
    /// </summary>
    private readonly Action<WearableViewModel> _onSetAvailable;

    private bool _isAvailable;

    public override string Name => GetName();
    public override string Hint => GetHint();
    public override string AutomationId => GetAutomationId();
    
    /// <summary>
    /// Each assignment, even of an unchanged value, re-runs the whole availability check.
    /// </summary>
    public override bool IsAvailable
    {
        get => _isAvailable;
        set
        {
            _isAvailable = value;
            UpdateEnableState();
        }
    }

    private readonly IWearableSource _source;
    private readonly IDialogService _dialogService;
    
    /// <summary>
    /// Holds the result of the privacy screen. A new instance is created each time IsAvailable is
    /// set to true.
    /// </summary>
    private TaskCompletionSource<bool> _taskAccessScreen;
    private bool _accessScreenOpenFlag;
    
    /// <summary>
    /// This is async void, so callers do not wait for it. The switch stays disabled until the state
    /// is settled.
    /// </summary>
    private async void UpdateEnableState()
    {
        await SetEnabledState(false);

        try
        {
            if (_isAvailable)
            {
                _taskAccessScreen = new TaskCompletionSource<bool>();
                
                // Any failure here, or while awaiting the privacy screen, lands in the catch below
                // and leaves the switch unchecked.
                var currentAppleHealthState = await _source.GetSourceState();

                switch (currentAppleHealthState)
                {
                    // Ok and Disabled both open the privacy screen and take its result as the
                    // access flag.
                    case WearableSourceState.Ok:
                    {
                        openPrivacyScreen();
                        SetAvailableCheckBox(await _taskAccessScreen.Task);
                        break;
                    }
                    case WearableSourceState.Disabled:
                    {
                        openPrivacyScreen();

                        SetAvailableCheckBox(await _taskAccessScreen.Task);
                        break;
                    }
                    case WearableSourceState.NotAvailable:
                    {
                        // An unavailable source can never be checked.
                        SetAvailableCheckBox(false);
                        break;
                    }
                }
            }
            else
            {
                SetAvailableCheckBox(false);
            }
        }
        catch (Exception)
        {
            SetAvailableCheckBox(false);
        }
        
        await SetEnabledState(true);
    }

    /// <summary>
    /// Checked requires both the availability flag and access. For example, _isAvailable true with
    /// access false gives IsChecked false.
    /// </summary>
    private void SetAvailableCheckBox(bool accessEnabled)
    {
        try
        {
            IsChecked = _isAvailable && accessEnabled;

            _onSetAvailable?.Invoke(this);
        }
        catch (Exception)
        {
            // The exception is rethrown unchanged, so a failing callback reaches the caller.
            throw;
        }
    }
    
    /// <summary>
    /// On Ok, an already enabled source is disconnected with None, otherwise with Connect, before a
    /// manual reconnect. On Disabled, only the source's privacy screen is opened.
    /// </summary>
    private async void TryToEnableWearable()
    {
        try
        {
            var result = await _source.GetSourceState();
            switch (result)
            {
                case WearableSourceState.Ok:
                    var source = _source.IsEnabled
                        ? DisableWearableSource.None
                        : DisableWearableSource.Connect;
                    await _source.DisconnectWearableSource(source);
                    _source.ManualConnect();
                    break;
                case WearableSourceState.Disabled:
                    _source.OpenPrivacyScreen();
                    break;
            }
        }
        catch (Exception ex)
        {
            // Only the system-restriction native error is absorbed. It then just notifies the
            // callback without changing IsChecked.
            if (ex is not NativeException nex || 
                nex.CommonCode != NativeExceptionCode.DeviceSyncProhibitedBySystemRestrictions)
            {
                throw;
            }

            _onSetAvailable?.Invoke(this);
        }
    }

    /// <summary>
    /// Resets the flag that OnDisappearing checks.
    /// </summary>
    public override void PageAppearing()
    {
        _accessScreenOpenFlag = false;
    }

    public override async void OnDisappearing()
    {
        //Sometimes OnResume event may raise before UpdateEnableState,
        //it leads to Task timeout because _taskAccessScreen is not initialized by that time.
        await Task.Delay(1000);

        if (_accessScreenOpenFlag)
        {
            RecheckAccess();
        }
    }
    
    /// <summary>
    /// Called after the page disappears. It reconciles the checked state with the source's current
    /// state and re-enables the switch at the end.
    /// </summary>
    private async void RecheckAccess()
    {
        try
        {
            switch (await _source.GetSourceState())
            {
                case WearableSourceState.Ok:
                {
                    // Access is fine, so the checked state follows the availability flag alone.
                    SetAvailableCheckBox(_isAvailable);
                    break;
                }
                case WearableSourceState.Disabled:
                case WearableSourceState.NotAvailable:
                {
                    //if previous state was true
                    if (IsChecked)
                    {
                        // This is asked only when the switch was on. It confirms the user really
                        // wants data sharing turned off.
                        var result = await _dialogService.ShowAlert(
                            TranslationKeys.SettingsWearableDataSourceDataSharingRequired,
                            string.Empty,
                            TranslationKeys.Generic_Fine,
                            TranslationKeys.Generic_Cancel);

                        // A dismissed dialog or the left button turns the switch off and skips the
                        // privacy screen.
                        if (result == DialogResult.None() || result == DialogResult.Left)
                        {
                            TrackAppleHealthClick(false);
                            SetAvailableCheckBox(false);
                            break;
                        }
                    }

                    // Reached when the switch was already off, or when the user chose the other
                    // button. The privacy screen's result then decides the checked state.
                    openPrivacyScreen();
                
                    SetAvailableCheckBox(await _taskAccessScreen.Task);
                    break;
                }
            }
        }
        catch (NativeException exception)
        {
            // Other native errors are rethrown, which skips SetEnabledState(true) below.
            if (exception.CommonCode != NativeExceptionCode.DeviceSyncProhibitedBySystemRestrictions)
            {
                throw;
            }
            SetAvailableCheckBox(false);
        }
        catch (Exception)
        {
            SetAvailableCheckBox(false);
        }

        await SetEnabledState(true);
    }

    /// <summary>
    /// Events from the source set the checked state directly, and it is checked only when the state
    /// is Ok and IsAvailable is true.
    /// </summary>
    private void SubscribeAppleHealthStateChanged()
    {
        _source.IsEnabledChanged += OnAppleHealthStateChanged;
    }
    
    private void UnsubscribeAppleHealthStateChanged()
    {
        _source.IsEnabledChanged -= OnAppleHealthStateChanged;
    }

    private void OnAppleHealthStateChanged(object sender, WearableSourceState e)
    {
        SetAvailableCheckBox(e == WearableSourceState.Ok);
    }

    private void TrackAppleHealthClick(bool isEnabled)
    {
        // For example, isEnabled false, as RecheckAccess passes it, sends status "ON".
        var status = isEnabled ? "OFF" : "ON";

        var properties = new Dictionary<string, string>
        {
            { "status", status }
        };
        // Logged as an interaction in the settings analytics category.
        Core.TrackAnalyticsEventUseCase.Execute(isInteraction: true,
                                                category: TranslationKeys.Analytics_Category_Settings,
                                                name: _appleHealthPath,
                                                properties: properties);
    }
}
