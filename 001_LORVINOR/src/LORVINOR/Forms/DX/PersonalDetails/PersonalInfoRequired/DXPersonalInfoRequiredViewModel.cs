using System.Diagnostics.CodeAnalysis;
using LORVINOR.Core;
using LORVINOR.Models;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor;

namespace LORVINOR.Forms.DX.PersonalDetails.PersonalInfoRequired;

/// <summary>
/// This class encompasses some of the logic for a feature that is implemented differently in the newer
/// wrapper app ("LORVINOR Retail") than it is in the legacy wrapper app ("LORVINOR Billpay").
/// - In the LORVINOR Retail app, this feature is called the "Personal Info Required Form" and it is used to collect the user's personal
///   information info when he/she starts the Card Activation process at the beginning of the registration flow. This class encompasses
///   its agnostic logic.
/// - In the LORVINOR Billpay app, this feature is called the "Personal Details Form" and it is used to gather the user's personal information
///   to enable LORVINOR Billpay and begin the third stage of Card Activation. This class does NOT encompass any of its agnostic logic.
/// </summary>
public partial class DXPersonalInfoRequiredViewModel : BasePersonalInfoRequiredViewModel
{
    #region Fields

    private readonly IPFX _pfxService;
    private readonly IDialogService _dialogService;

    #endregion

    #region Properties

    /// <summary>
    /// This form replaces the base class's empty default with its own postal-code error text.
    /// </summary>
    protected override string PostalCodeErrorMessage => Resources.Resource.ThePostalCodeYouEnteredIsNotValidInFinance;

    #endregion

    #region Methods

    /// <summary>
    /// The attribute promises the compiler these services are set after Init; that promise holds
    /// only if Init assigns them.
    /// </summary>
    [MemberNotNull(nameof(_pfxService), nameof(_dialogService))]
    private void Init()
    {
        // Runs each field's click-time validation; _entryFields must already be non-null here, or
        // this throws NullReferenceException.
        _entryFields.ForEach(x => x.Validate());
    }

    #endregion
}
