/*
 * Holds the onboarding flow and registration country that callers hand in; both properties are
 * write-only, so values only reach the private fields.
 */
using LORVINOR.Core;
using LORVINOR.Core.Models;
using BradeNor;

namespace LORVINOR.Forms
{
    public partial class OnboardRouter : IOnboardRouter
    {
        OnboardFlow _preferredOnboard;
        SupportedCountry? _userRegistrationRegion;

        public OnboardFlow PreferredOnboard
        {
            set => _preferredOnboard = value;
        }

        public SupportedCountry? UserRegistrationRegion
        {
            set => _userRegistrationRegion = value;
        }
    }
}
