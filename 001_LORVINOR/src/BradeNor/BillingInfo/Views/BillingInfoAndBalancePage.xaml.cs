/*
 * Page whose view model is built by ActivatorUtilities, which fills the constructor arguments from
 * MauiProgram.Services.
 */
using CommunityToolkit.Mvvm.Messaging;
using LORVINOR.Forms;
using BradeNor.BillingInfo.ViewModels;
using BradeNor.CustomControls;

namespace BradeNor.BillingInfo.Views;

public partial class BillingInfoAndBalancePage : ContentPageBase
{
    public BillingInfoAndBalancePage()
    {
        InitializeComponent();
        BindingContext = ActivatorUtilities.CreateInstance<BillingInfoAndBalanceViewModel>(MauiProgram.Services);
    }
}
