/*
 * Exposes two bindable commands, one to create an account and one to log in, next to a read-only
 * guest manager reference.
 */
using LORVINOR.Core;
using LORVINOR.Core.Constants;
using BradeNor;
using LORVINOR.Forms.DX.LinkMembership.ViewModels;
using System.Windows.Input;
using Microsoft.Maui.Controls;

namespace LORVINOR.Forms.DX.Login.ViewModels;

public class DXUnauthCreateAccountViewModel: ViewModelBase
{
    private readonly IBlackCardGuestManager _bcgManager;

    public ICommand CreateAccountCommand { get; }

    public ICommand LoginCommand { get; }
}
