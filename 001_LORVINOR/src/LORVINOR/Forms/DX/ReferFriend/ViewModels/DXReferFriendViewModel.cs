/*
 * View model for the refer-a-friend screen. It holds the services it needs, one of three screen
 * modes chosen at construction, bound text and command properties, and cached referral data.
 * Apptentive tracking is suppressed on appearance. Call-to-action clicks are reported with the
 * click text, the referral status and the entry point.
 */
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Models;
using LORVINOR.Utilities;
using BradeNor;
using Microsoft.Maui.Devices;
using Plugin.Maui.Apptentive;

namespace LORVINOR.Forms.DX.ReferFriend.ViewModels;

public partial class DXReferFriendViewModel : ViewModelBase
{
    #region Fields

    private readonly IUserManager _userManager;
    private readonly IPFX _pfxService;
    private readonly IDialogService _dialogService;
    private readonly IAppConfiguration _appConfiguration;
    private readonly IReferAFriendCheckerService _referAFriendCheckerService;

    // We'll compute this once when constructing the view model:
    private State _state { get; }
    /// <summary>
    /// Sent as the Entry_point attribute with every call-to-action event.
    /// </summary>
    private readonly string _entryPoint;
    // 1) Only enumerate existing states here. Logic that checks membership/trial/etc. happens in the ctor:
    private enum State { ShareCode, RequestCode, BecomeMember }

    private ReferralResponse _referral;
    private bool _referralLoaded;
    private bool _isSharingCode;
    #endregion

    #region Properties

    /// <summary>
    /// This and the other get-only properties can be assigned only during construction, so the
    /// screen's text and commands are fixed for the life of the view model.
    /// </summary>
    public bool CanEarnFreeMonth { get; }
    public bool CanReferFriend { get; }
    public string Message { get; }
    public string PrimaryText { get; }
    public ICommand PrimaryCommand { get; }
    public ICommand SecondaryClickCommand { get; }

    #endregion

    #region Methods

    /// <summary>
    /// It returns at once without calling the base PageAppearing.
    /// </summary>
    public override void PageAppearing()
    {
        // Never record Apptentive metrics on DXReferFriend.
        return;
    }

    private void TrackApptentiveCloseShareForPlatform(DevicePlatform platform)
    {
        Apptentive.Default.Engage(ApptentiveEvents.CloseShare, platform.ToString());
    }


    /// <summary>
    /// Fires the "Refer-A-Friend CTA" event with the given clickText.
    /// </summary>
    private void TrackReferAFriendCTA(string clickText, string referAFriendStatus)
    {
        // Keys come from nameof, so each key is the AttributeNames member name, such as
        // "Click_text", not any value that member holds.
        var details = new Dictionary<string, string>
        {
            { nameof(AttributeNames.Click_text), clickText },
            { nameof(AttributeNames.Refer_a_friend_status), referAFriendStatus },
            { nameof(AttributeNames.Entry_point), _entryPoint },
        };

        // The attribute dictionary is attached to the ReferAFriendCTA event.
        Apptentive.Default.Engage(ApptentiveEvents.ReferAFriendCTA, details);
    }
    #endregion
}
