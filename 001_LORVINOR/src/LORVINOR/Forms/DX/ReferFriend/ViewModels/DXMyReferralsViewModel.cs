/*
 * View model for a list of the user's referrals. It exposes referral rows in a single observable
 * collection and builds offer title, body and disclaimer text from the FreeMonth offer settings.
 * Which text it picks depends on the referral program group in the app configuration. On
 * appearance it sends an Apptentive CloseShare event tagged with a platform name, but only while
 * the first-appearance flag is set.
 */
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Models;
using LORVINOR.Utilities;
using BradeNor;
using Microsoft.Maui.Devices;
using Plugin.Maui.Apptentive;

namespace LORVINOR.Forms.DX.ReferFriend.ViewModels;

public partial class DXMyReferralsViewModel : ViewModelBase
{
    #region Fields

    private readonly string _referralCode;
    private readonly IPFX _pfxService;
    private readonly IDialogService _dialogService;
    private readonly IDeviceService _deviceService;
    private readonly IFeatureAvailability _featureAvailability;
    private readonly IAppConfiguration _appConfiguration;
    private readonly string _entryPoint;
    private bool _isSharingCode = false;
    private readonly bool _isHardCodedFreeMonthsAvailable = false;
    private bool _isLoading;
    private int _freeMonths;
    /// <summary>
    /// The collection is created once and never replaced; Referrals returns this same instance, so
    /// bound views see items added or removed in place.
    /// </summary>
    private readonly SmartObservableCollection<DXReferralItemViewModel> _internalReferrals = new SmartObservableCollection<DXReferralItemViewModel>();
    /// <summary>
    /// Both this public field and the IsFirstAppear setter write the flag that PageAppearing reads.
    /// </summary>
    public bool _isFirstAppear = true;

    #endregion

    #region Properties

    public ICommand OpenTermsAndConditionsCommand { get; }
    public string TermsAndConditionsText { get;}
    public ICommand ShareCodeCommand { get; }
    public string ShareThisDealText { get; }
    public bool HasActivePromotion { get; }
    public bool HasReferrals { get; }
    public bool HasData { get; }

    public bool IsLoading { set => SetProperty(ref _isLoading, value); }
    public int FreeMonths { set => SetProperty(ref _freeMonths, value); }
    public SmartObservableCollection<DXReferralItemViewModel> Referrals => _internalReferrals;

    public string FreeMonthsTitle
    {
        get
        {
            // A null configuration gives a null group, which is not "Control", so the hero title
            // is used. For "Control", both the ASCII and the fullwidth question marks are
            // stripped, so "Want a free month?" becomes "Want a free month".
            string groupTitle = _appConfiguration?.ReferralProgramGroup == "Control"
                ? FreeMonth.Offer.Title.Replace("?", "").Replace("\uFF1F", "")
                : FreeMonth.Offer.Hero.Title;

            // When the chosen title is null or empty, the unmodified offer title is used instead,
            // with any question mark still in it.
            return string.IsNullOrEmpty(groupTitle)
                ? FreeMonth.Offer.Title
                : groupTitle;
        }
    }

    /// <summary>
    /// Determines whether the "referral offer disclaimer" is visible.
    /// This disclaimer applies to BOTH the EXPERIMENT and CONTROL referral offer
    /// groups:
    /// - If the group name is empty, the flag defaults to "visible".
    /// - If the group name is experiment, follow the group's visibility flag.
    /// - If the group name is anything else, follow the hardcoded experiment/control flag:
    ///   EXPERIMENT = visible, CONTROL = hidden
    /// </summary>
    public bool IsFreeMonthsAgreementVisible
        => _appConfiguration?.ReferralProgramGroup switch
        {
            "" => true,
            ReferFriend.FreeMonthsAgreementFeature.FreeMonthOfferExperiment => ReferFriend.FreeMonthsAgreementFeature.IsFreeMonthsAgreementVisible,
            _ => ReferFriend.FreeMonthsAgreementFeature.IsPlatformEnabled
        };

    public string OfferTitle
    {
        get
        {
            string body = FreeMonth.Offer.Body;
            int numberOfFreeMonths = _freeMonths;
            // The noun is singular only for exactly 1; 0 and 2 both give "months".
            string monthNoun = numberOfFreeMonths == 1 ? "month" : "months";

            if (string.IsNullOrEmpty(body))
            {
                // A fallback is built when the configured body is missing, e.g. 3 free months
                // gives "is 3 months free membership".
                body = "is " + numberOfFreeMonths + " " + monthNoun + " free membership";
            }

            // Each literal "Claim" becomes "Earn" and each "$0" is removed, so "Claim $0 today"
            // becomes "Earn  today" with two spaces.
            return body.Replace("Claim", "Earn").Replace("$0","");
        }
    }

    public string OfferDescription => Resources.Resource.ForEveryFriendYouReferItWillBeExtended;

    public bool IsFirstAppear { set => _isFirstAppear = value; }

    #endregion

    #region Methods

    /// <summary>
    /// PageAppearing never clears the flag itself; tracking stops only after a caller sets
    /// IsFirstAppear to false.
    /// </summary>
    public override void PageAppearing()
    {
        // Record Apptentive metrics only on first appearance.
        if (!_isFirstAppear)
            return;

        var deviceInfo = DeviceInfo.Current;

        // Android and iOS tablets are both tagged as Android, and iOS phones are tagged as iOS.
        // Any other platform sends nothing.
        if (deviceInfo.Platform == DevicePlatform.Android)
        {
            TrackApptentiveCloseShareForPlatform(DevicePlatform.Android);
        }
        else if (deviceInfo.Platform == DevicePlatform.iOS)
        {
            // If likely a compatibility-mode iPad
            if (deviceInfo.Idiom == DeviceIdiom.Tablet)
            {
                TrackApptentiveCloseShareForPlatform(DevicePlatform.Android);
            }
            else
            {
                TrackApptentiveCloseShareForPlatform(DevicePlatform.iOS);
            }
        }
    }

    private void TrackApptentiveCloseShareForPlatform(DevicePlatform platform)
    {
        // The event carries the platform's string form, such as "Android" or "iOS".
        Apptentive.Default.Engage(ApptentiveEvents.CloseShare, platform.ToString());
    }

    #endregion
}
