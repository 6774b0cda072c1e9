/*
 * Holds a bindable description text, stored in a field that raises change notice through SetState,
 * and three commands for logging in, opening the FAQ and opening support.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Core;
using Microsoft.Maui.Controls;
using LORVINOR.Core.Constants;
using LORVINOR.Forms.DX.LinkMembership.ViewModels;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms.DX.Login;

public class DXCheckEmailViewModel : ViewModelBase
{
    private string _email;
    

    public string Description 
    { 
        get => _email;
        set => SetState(ref _email, value); 
    }

    
    public ICommand LaunchLogInCommand { get; }

    public ICommand OpenFaqCommand { get; }
    
    public ICommand OpenSupportCommand { get; }
}
