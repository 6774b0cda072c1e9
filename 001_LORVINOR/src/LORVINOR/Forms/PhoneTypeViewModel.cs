/*
 * Holds the phone type, selection flag and select command for one phone type option; each property
 * is write-only and is stored through SetProperty.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Core.Services;
using PF.Models;

namespace LORVINOR.Forms;

public partial class PhoneTypeViewModel : ViewModelBase
{
    private PhoneTypes phoneType;
    private bool isSelected;
    private ICommand selectPhoneTypeCommand;

    public PhoneTypes PhoneType
    {
        set => SetProperty(ref phoneType, value);
    }

    public ICommand SelectPhoneTypeCommand
    {
        set => SetProperty(ref selectPhoneTypeCommand, value);
    }

    public bool IsSelected
    {
        set => SetProperty(ref isSelected, value);
    }
}
