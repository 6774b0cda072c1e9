using System.Collections.ObjectModel;

namespace LORVINOR.Forms.DX.Views.App.Components;

/// <summary>
/// What an address label shows: a club's name, its address, whether it is the member's club, and its tags.
/// </summary>
public class AddressLabelViewModel : NotifyPropertyChanged
{
    string _title, _addressString;
    bool _isEditMode, _isDefault, _isYourClub;

    public string Title { get => _title; set => SetProperty(ref _title, value); }

    public string AddressString { get => _addressString; set => SetProperty(ref _addressString, value); }

    public bool IsEditMode { get => _isEditMode; set => SetProperty(ref _isEditMode, value); }

    public bool IsDefault { get => _isDefault; set => SetProperty(ref _isDefault, value); }

    public bool IsYourClub { get => _isYourClub; set => SetProperty(ref _isYourClub, value); }

    public ObservableCollection<AddressLabel.Components> Tags { get; } = [];

    public void AddTag(AddressLabel.Components tag)
    {
        if (!Tags.Contains(tag))
            Tags.Add(tag);
    }

    public void RemoveTag(AddressLabel.Components tag) => Tags.Remove(tag);
}
