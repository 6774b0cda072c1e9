/*
 * Fills the my-referrals view model from a referral response the caller has already fetched, so
 * the data is marked ready at once and no loading happens here.
 */
using BradeNor;
using BradeNor.Resources;
using LORVINOR.Core;
using LORVINOR.Models;

namespace LORVINOR.Forms.DX.ReferFriend.ViewModels;

public partial class DXMyReferralsViewModel
{
    /// <summary>
    /// The friends who joined with the member's code, the free months they earned, and sharing the code again.
    /// </summary>
    public DXMyReferralsViewModel(ReferralResponse referral, string entryPoint, IPFX pfxService, IDialogService dialogService,
        IDeviceService deviceService, IFeatureAvailability featureAvailability, IAppConfiguration appConfiguration)
    {
        _referralCode = referral.ReferralCode;
        _entryPoint = entryPoint;
        _pfxService = pfxService;
        _dialogService = dialogService;
        _deviceService = deviceService;
        _featureAvailability = featureAvailability;
        _appConfiguration = appConfiguration;
        // referral and its ReferredUsers must not be null; each referred user becomes one row, and
        // an empty list leaves HasReferrals false.
        _internalReferrals.AddRange(referral.ReferredUsers.Select(user => new DXReferralItemViewModel(user)));
        HasReferrals = _internalReferrals.Count > 0;
        HasData = true;
        // A null at any step of the FreeMonth chain yields false.
        HasActivePromotion = FreeMonth.ReferFriend?.Promotion?.OfferName is not null;
        FreeMonths = referral.FreeMonths;
        ShareThisDealText = Strings.ReferAFriend_ShareCode_Title;
        // Sharing sends the stored code as text, together with the response's link.
        ShareCodeCommand = new AsyncCommand(() => Share.Default.RequestAsync(new ShareTextRequest
        {
            Title = Strings.ReferAFriendTitle,
            Text = _referralCode,
            Uri = referral.ReferralLink
        }));
    }
}
