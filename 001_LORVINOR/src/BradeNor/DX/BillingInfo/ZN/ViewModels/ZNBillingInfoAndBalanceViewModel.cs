/*
 * View model for a billing page with two tabs, exposing a billing-info tab view model, a balance
 * tab view model and a tab-change command. The Tab setter only stores the selected tab.
 * PageAppearing later writes that tab to the trace output and passes it to ChangeTabHandler, so
 * the tab assigned before the page appears is the one handed over when it shows.
 */
using System.Diagnostics;
using System.Windows.Input;
using LORVINOR.Forms;
using LORVINOR.Forms.BillingInfo.Models;

namespace BradeNor.DX.BillingInfo.ZN.ViewModels;

public class ZNBillingInfoAndBalanceViewModel : ViewModelBase
{
    #region Fields

    private BillingTab _tab;
    private readonly BillingInfoTabViewModel _billingInfoTabViewModel;
    private readonly BalanceTabViewModel _balanceTabViewModel;

    #endregion

    #region Commands

    public ICommand ChangeTabCommand { get; }

    #endregion

    #region Properties

    public string PageTitle { get; }

    public BillingTab Tab
    {
        set
        {
            _tab = value;
        }
    }

    public BillingInfoTabViewModel BillingInfoTabViewModel => _billingInfoTabViewModel;

    public BalanceTabViewModel BalanceTabViewModel => _balanceTabViewModel;

    #endregion

    #region Override Methods

    public override void PageAppearing()
    {
        Trace.WriteLine("!!! BILLING INFO SELECTED TAB" + _tab);
        // Hands over whichever tab was last assigned through Tab; if none was assigned, _tab holds
        // BillingTab's default value.
        ChangeTabHandler(_tab);
    }

    #endregion

    #region Private Methods

    private void ChangeTabHandler(BillingTab tab)
    {

    }

    #endregion

}
