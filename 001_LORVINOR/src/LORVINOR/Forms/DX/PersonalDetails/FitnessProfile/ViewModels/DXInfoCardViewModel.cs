/*
 * Bindable state for one fitness profile info card. Title, icon and command are fixed at
 * construction, while description, text and IsSet raise change notifications. IsSet is true
 * whenever the description differs from DXInfoCardViewModelBuilder.NoValue.
 */
using System.Windows.Input;
using Microsoft.Maui.Controls;

namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.ViewModels;

public class DXInfoCardViewModel(string title, string description, bool isSet, ICommand command = null,
    ImageSource icon = null, string text = null) : NotifyPropertyChanged
{
    string _text = text;
    public string Text
    {
        get => _text;
        set
        {
            if (_text == value)
                return;

            _text = value;
            OnPropertyChanged();
        }
    }

    string _description = description;
    public string Description
    {
        get => _description;
        set
        {
            if (_description == value)
                return;

            _description = value;
            OnPropertyChanged();
        }
    }

    /// <summary>
    /// A card of a value (the shared NoValue marker when there is none) under its title, opened by its command.
    /// </summary>
    public DXInfoCardViewModel(string description, string title, ICommand command)
        : this(title, description, description != DXInfoCardViewModelBuilder.NoValue, command)
    {
    }

    public string Title { get; } = title;
    public ImageSource Icon { get; } = icon;

    bool _isSet = isSet;

    public bool IsSet
    {
        get => _isSet;
        // Unlike the other setters, this raises a notification even when the value is unchanged.
        private set
        {
            _isSet = value;
            OnPropertyChanged();
        }
    }

    public ICommand Command { get; } = command;
    /// <summary>
    /// Icon is read-only, so this value never changes after construction.
    /// </summary>
    public bool IsIconVisible => Icon != null;

    /// <summary>
    /// IsSet is derived from the new description; for example, passing NoValue makes it false, and
    /// passing "70" makes it true.
    /// </summary>
    public void UpdateValue(string description, string text)
    {
        Description = description;
        Text = text;
        IsSet = description != DXInfoCardViewModelBuilder.NoValue;
    }
}
