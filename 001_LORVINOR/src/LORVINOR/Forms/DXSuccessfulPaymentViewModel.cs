/*
 * Exposes two commands for leaving a successful-payment screen, plus a stored action field.
 */
using System;
using System.Windows.Input;

namespace LORVINOR.Forms;

public class DXSuccessfulPaymentViewModel : ViewModelBase
{
    private readonly Action _myAccountAction = null;

    public ICommand GoHomeCommand
    {
        get;
    }

    public ICommand ReturnMyAccountCommand
    {
        get;
    }
}
