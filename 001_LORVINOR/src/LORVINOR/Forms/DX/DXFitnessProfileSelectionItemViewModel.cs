/*
 * Holds the bindable state of one selectable fitness-profile option: title, description, icon, an
 * integer mapping value and a selected flag. Each value goes through the base class's SetProperty.
 * The owner assigns SelectionCommand.
 */
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Models;
using BradeNor.Extensions;

namespace LORVINOR.Forms.DX;

public partial class DXFitnessProfileSelectionItemViewModel : ViewModelBase
{
    private readonly string _trackingName;
    private string _title;
    private string _descr;
    private ImageSource _icon;
    private bool _selected;
    private int _mappingValue;

    public string Title { get => _title; set => SetProperty(ref _title, value); }
    public string Descr
    {
        get => _descr;
        set
        {
            // DescrNotEmpty is computed from _descr, so its change is raised by hand after every
            // set, even when the description itself did not change, so bindings on it are
            // evaluated again.
            SetProperty(ref _descr, value);
            OnPropertyChanged(nameof(DescrNotEmpty));
        }
    }

    public bool DescrNotEmpty => !string.IsNullOrEmpty(_descr);

    public ImageSource Icon { get => _icon; set => SetProperty(ref _icon, value); }

    public int MappingValue { get => _mappingValue; set => SetProperty(ref _mappingValue, value); }

    public bool Selected { get => _selected; set => SetProperty(ref _selected, value); }

    public ICommand SelectionCommand { set; get; }
}
