/*
 * Turns one referred-user response into the values a referral row shows. It keeps the raw names,
 * formats the date, and picks a display name with fallbacks. A status label is chosen from the
 * status code, and for "Free" it also depends on whether the referral's offer name matches the
 * current referral promotion. All values are computed once in the constructor and exposed
 * read-only.
 */
using LORVINOR.Core;
using LORVINOR.Models;

namespace LORVINOR.Forms.DX.ReferFriend.ViewModels;

public class DXReferralItemViewModel
{
    #region Fields

    private readonly string _firstName;
    private readonly string _lastName;
    private readonly bool _isFree;
    private readonly bool _currentPromotion;

    #endregion

    #region Constructor

    public DXReferralItemViewModel(ReferredUserResponse referredUserResponse)
    {
        _firstName = referredUserResponse.FirstName;
        _lastName = referredUserResponse.LastName;
        // Exact, case-sensitive match; any other status, including null, leaves IsFree false.
        _isFree = referredUserResponse.Status == "Free";
        // Abbreviated month, two-digit day and four-digit year.
        DateDisplay = referredUserResponse.Date.ToString("MMM dd, yyyy");

        // Name priority: first name, then last name, then the generic "Friend" resource when both
        // are null or empty.
        if (string.IsNullOrEmpty(referredUserResponse.FirstName))
        {
            if (string.IsNullOrEmpty(referredUserResponse.LastName))
                NameDisplay = Resources.Resource.Friend;
            else
                NameDisplay = referredUserResponse.LastName;
        }
        else
        {
            NameDisplay = referredUserResponse.FirstName;
        }

        // Exact string comparison; a null offer name matches only if the promotion's name is also
        // null.
        if (referredUserResponse.CurrentPromotionOfferName == FreeMonth.ReferFriend.Promotion.OfferName)
            _currentPromotion = true;
        else
            _currentPromotion = false;

        // Unrecognized statuses and null fall to the default "Stay" label. "Free" shows the
        // free-month label only for the current promotion and otherwise shows NA.
        switch (referredUserResponse.Status)
        {
            default:
                Status = Resources.Resource.Stay;
                break;
            case "TrialCardOnHold":
            case "MemberCardOnHold":
                Status = Resources.Resource.Hold;
                break;
            case "Expired":
                Status = Resources.Resource.Exit;
                break;
            case "Free":
                if (_currentPromotion)
                    Status = Resources.Resource.FreeMonth;
                else
                    Status = Resources.Resource.NA;
                break;
        }
    }

    #endregion

    #region Properties

    public string FirstName => _firstName;

    public string LastName => _lastName;

    public bool IsFree => _isFree;

    public string DateDisplay { get; }

    public string NameDisplay { get; }

    public bool CurrentPromotion => _currentPromotion;

    public string Status { get; }

    #endregion
}
