using CommunityToolkit.Maui.Core;
using LORVINOR.Core;
using LORVINOR.Core.Abstractions.Services;
using LORVINOR.Core.Models;
using LORVINOR.Core.Services.Logging;
using BradeNor;
using BradeNor.Abstractions.Service;

namespace LORVINOR.Forms
{
    public class OnboardRouter : IOnboardRouter
    {
        /// <summary>
        /// Both fields are only ever written through the setters below; nothing shown reads them
        /// back.
        /// </summary>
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
