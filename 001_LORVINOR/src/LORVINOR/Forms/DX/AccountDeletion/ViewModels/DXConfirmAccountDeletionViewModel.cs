/*
 * View model for the account-deletion confirmation step. It exposes the confirmation word, the
 * entry field's title and maximum length, and confirm and cancel commands. It also holds the typed
 * text, an error message and a validity flag for binding.
 */
using System;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Core;
using BradeNor;

namespace LORVINOR.Forms.DX.AccountDeletion.ViewModels;

public class DXConfirmAccountDeletionViewModel : ViewModelBase
{
    private readonly INativeUIService _nativeUiService;
    private readonly Action _confirmCallback;
    private readonly string _closeButton;
    private string _errorMessage;
    private string _text;
    private bool _isConfirmValid;

    public ICommand ConfirmCommand { get; }

    public ICommand CancelCommand { get; }

    public string ConfirmationWord { get; }

    public string EntryFieldTitle { get; }

    public int EntryFieldMaxLength { get; }

    public string ErrorMessage
    {
        set
        {
            // Like the other setters, it notifies bound views only on a real change; assigning the
            // same value again raises no PropertyChanged.
            if (_errorMessage != value)
            {
                _errorMessage = value;
                OnPropertyChanged();
            }
        }
    }

    public string Text
    {
        set
        {
            if (_text != value)
            {
                _text = value;
                OnPropertyChanged();
            }
        }
    }

    public bool IsConfirmValid
    {
        set
        {
            if (_isConfirmValid != value)
            {
                _isConfirmValid = value;
                OnPropertyChanged();
            }
        }
    }

    private void Confirm()
    {
    }

    private void Cancel()
    {
    }
}
