/*
 * View model for the billing info screen, which has two tabs. One tab shows the card or bank
 * payment method, and the other shows the balance and overdue payments. It keeps card details,
 * including number, postal code, expiry, type, icon and last four digits, along with bank details,
 * flags for digital, credit-card and undefined payment types, and balance view state. Its
 * collaborators are the user manager, configuration, localization, PFX, feature availability,
 * dialog and overdue balance services. Entry points are PageAppearing, the tab selection command,
 * the edit and payment commands, and callbacks for saved billing info and loaded overdue payments.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Maui.Controls;

namespace LORVINOR.Forms;

public partial class DXViewBillingInfoViewModel : ViewModelBase
{
    /// <summary>
    /// Card fields keep the full values alongside the split parts, such as expiry as a whole and as
    /// month and year, plus the last four digits.
    /// </summary>
    private string cardNumber;
    private string cardPostalCode;
    private string expires;
    private string cardType;
    private string cardNumberLastFour;
    private string expiresMonth;
    private string expiresYear;
    private ImageSource _cardIcon;
    /// <summary>
    /// Bank account details, used when the payment method is a bank draft instead of a card.
    /// </summary>
    private string bankName;
    private string routingNumber;
    private string accountNumber;
    private bool _hasDraftPending;
    private bool isShowSectionCreditCard;
    private bool isPaymentTypeUndefined;
    private bool isDigital;
    private BradeNor.ContentViewState _balanceViewState;
    private string _membershipId;
    /// <summary>
    /// Maps one string key to a display string, loaded separately from the billing data.
    /// </summary>
    private Dictionary<string, string> _descriptionsMapping;
    private readonly LORVINOR.Core.IUserManager _userManager = null;
    private readonly LORVINOR.Core.IAppConfiguration _appConfiguration = null;
    private readonly LORVINOR.Core.ILocalizationResourceManager _localization = null;
    private readonly LORVINOR.Core.IPFX _pfxServices = null;
    private readonly LORVINOR.Core.IFeatureAvailability _featureAvailability = null;
    private readonly BradeNor.IDialogService _dialogService = null;
    private readonly BradeNor.IOverdueBalanceManager _overdueBalanceManager = null;
    /// <summary>
    /// The tab currently shown, switched through SwitchTab.
    /// </summary>
    private LORVINOR.Forms.BillingInfo.Models.BillingTab _currentTab;
    /// <summary>
    /// Flag for a forced refresh of billing data, paired with the isNeedUpdate value that save
    /// callbacks receive.
    /// </summary>
    private bool _isNeedForceUpdate;

    /// <summary>
    /// Background and text colors are set separately for each of the two tabs, so the selected tab
    /// can be styled apart from the other.
    /// </summary>
    public Microsoft.Maui.Graphics.Color Tab1BackgroundColor
    {
        set
        {
        }
    }

    public Microsoft.Maui.Graphics.Color Tab2BackgroundColor
    {
        set
        {
        }
    }

    public Microsoft.Maui.Graphics.Color Tab1TextColor
    {
        set
        {
        }
    }

    public Microsoft.Maui.Graphics.Color Tab2TextColor
    {
        set
        {
        }
    }

    public bool IsBillingInfoVisible
    {
        get;
    }

    public bool IsBalanceVisible
    {
        get;
    }

    public LORVINOR.Forms.BillingInfo.Models.BillingTab CurrentTab
    {
        set
        {
        }
    }

    /// <summary>
    /// Takes an int tab index rather than a BillingTab value.
    /// </summary>
    public Command<int> SelectTabCommand
    {
        get;
    }

    /// <summary>
    /// initMode defaults to false, so only callers that pass true take the initial-setup path.
    /// </summary>
    private void SwitchTab(LORVINOR.Forms.BillingInfo.Models.BillingTab newTab, bool initMode = false)
    {
    }

    public decimal? PaymentNextDue
    {
        set
        {
        }
    }

    public DateTime? PaymentNextDate
    {
        set
        {
        }
    }

    public bool IsDigital
    {
        set
        {
        }
    }

    public string CardNumber
    {
        set
        {
        }
    }

    public string CardPostalCode
    {
        set
        {
        }
    }

    public string Expires
    {
        set
        {
        }
    }

    public ImageSource CardIcon
    {
        set
        {
        }
    }

    public string CardType
    {
        set
        {
        }
    }

    public BradeNor.ContentViewState BalanceViewState
    {
        set
        {
        }
    }

    public bool IsShowSectionCreditCard
    {
        set
        {
        }
    }

    public string BankName
    {
        set
        {
        }
    }

    public string RoutingNumber
    {
        set
        {
        }
    }

    public string AccountNumber
    {
        set
        {
        }
    }

    public bool IsPaymentTypeUndefined
    {
        set
        {
        }
    }

    public string BalanceText
    {
        get;
    }

    public bool IsPaymentButtonVisible
    {
        get;
    }

    public ICommand EditCommand
    {
        get;
    }

    private void HandleSaveData(bool isNeedUpdate)
    {
    }

    public ICommand MakePayment
    {
        get;
    }

    public override void PageAppearing()
    {
    }

    /// <summary>
    /// Both payment info methods are async void and take the same BillingInfoDetails, so callers
    /// cannot await them or catch their exceptions.
    /// </summary>
    public async void GetInfoPaymentAsync(LORVINOR.Models.DTO.PFX.CdeService.BillingInfoDetails billingInfo)
    {
    }

    public async void GetInfoForPaymentSection(LORVINOR.Models.DTO.PFX.CdeService.BillingInfoDetails billingInfo)
    {
    }

    private async void OnSelectTab(int tab)
    {
    }

    private async void OnBillingInfoSaved(bool isNeedUpdate)
    {
    }

    private async void OnMakePayment()
    {
    }

    private void OnTaskCompleted(Task t)
    {
    }

    /// <summary>
    /// Takes the completed Task of the overdue payments request and not its result, so it can check
    /// the task's outcome itself.
    /// </summary>
    private void OnOverduePaymentsLoaded(Task<LORVINOR.Core.PFXServicesResponse<LORVINOR.Models.DTO.PFX.MobileService.PfxOverduePayments>> pfxOverduePayments)
    {
    }
}
