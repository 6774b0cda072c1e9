/*
 * Answers day-pass questions for the current user by finding the first marketing program from the
 * user manager that is a day-pass or DP no-overlap program marked as the user's default, then
 * reading flags from its DaySettings. The lookup runs again on every property read and nothing is
 * cached, so each answer follows whatever list the user manager holds at that moment. IsAllowed is
 * true only when such a program exists, and the redeem, claim and redeem-finished flags are false
 * without one. BarCode and PfxClubId read straight from the user manager's User.
 */
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Models.DTO.PFX.MobileService;
using System.Linq;
using System.Runtime.CompilerServices;

namespace LORVINOR.Forms.Services
{
	public class DayPassCheckerService : IDayPassCheckerService
    {
        private readonly IUserManager _userManager;
        private readonly IFeatureAvailability _featureAvailability;

        private const string BIRTHDAY_MISSED_CODE = "NoBirthDate";
        private bool _animateRedeem;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DayPassCheckerService(IUserManager userManager, IFeatureAvailability featureAvailability)
		{
            _userManager = userManager;
            _featureAvailability = featureAvailability;
		}

        public bool IsDayPassRedeemEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // The extended pattern also fails when DaySettings or the redeem status is null,
                // so a missing program, missing settings or an unset status all read as false.
                if (DayPassProgramsSettings is not {DaySettings.DayPassRedeemStatus : { }})
                {
                    return false;
                }

                return DayPassProgramsSettings.DaySettings.DayPassRedeemStatus;
            }
        }
        
        public bool RedeemFinished
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Only the exact status "UserInactive" counts; any other text, a null status or
                // missing settings give false.
                if (DayPassProgramsSettings is 
                    not { DaySettings.RedeemStatus: "UserInactive" or {}})
                {
                    return false;
                }

                return DayPassProgramsSettings.DaySettings.RedeemStatus == "UserInactive";
            }
        }
        
        public bool AnimateRedeem
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { }
        }
        
        public bool IsDayPassClaimEnabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Only the exact string "Available" enables claiming; a null status, null settings
                // or no program give false.
                if (DayPassProgramsSettings is
                    not { DaySettings.DayPassClaimStatus: "Available" or {}})
                {
                    return false;
                }

                return DayPassProgramsSettings.DaySettings.DayPassClaimStatus == "Available";
            }
        }

        public bool BirthdayMissed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // True only when the ineligibility reason code equals BIRTHDAY_MISSED_CODE; with
                // no program the null-conditional makes the test false.
                var result = DayPassProgramsSettings?.DaySettings.DayPassClaimIneligibilityReasonCode is BIRTHDAY_MISSED_CODE;

                return result is true;
            }
        }

        protected MarketingProgramSettingObject? DayPassProgramsSettings
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // A null program list gives null, and programs not flagged as the user's default
                // are skipped even when their name matches.
                var result = _userManager.MarketingProgramSettingObjects?.FirstOrDefault(x => x is 
                { 
                    MarketingProgramName: 
                        MobileAppParameterNames.DayPassPrefix or 
                        MobileAppParameterNames.DPNoOverlapPrefix, 
                    IsProgramDefaultForUser: true});

                return result;
            }
        }

        public bool IsAllowed => DayPassProgramsSettings is not null;

        /// <summary>
        /// The clubs of the member's day-pass programmes are where they may use an in-studio day pass.
        /// </summary>
        public bool IsDayPassPopularClubsHasContent(LORVINOR.Forms.DX.Home.Models.DayPassType dayPassType) =>
            dayPassType == LORVINOR.Forms.DX.Home.Models.DayPassType.InStudio &&
            _userManager.MarketingProgramSettingObjects?.Any(x => x is
            {
                // Unlike DayPassProgramsSettings this ignores the default-for-user flag and needs
                // a non-empty club ID; comparing with true turns a null list into false, and any
                // type other than InStudio gives false.
                MarketingProgramName: MobileAppParameterNames.DayPassPrefix or MobileAppParameterNames.DPNoOverlapPrefix,
                PfxClubId.Length: > 0
            }) == true;

        public string BarCode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _userManager.User.Keytag;
        }

        public string PfxClubId
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => _userManager.User.PrimaryClubId;
        }
    }
}
