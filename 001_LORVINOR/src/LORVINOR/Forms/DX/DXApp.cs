using Microsoft.Extensions.Configuration;

namespace LORVINOR.Forms.DX
{
    /// <summary>
    /// The app's own details: how members reach the gym's support.
    /// </summary>
    public static partial class DXApp
    {
        public static ContactDetails ContactDetails { get; } = new();
    }

    /// <summary>
    /// The support phone number, as the ContactPhoneNumber setting gives it.
    /// </summary>
    public class ContactDetails
    {
        public string NumberForDisplay => MauiProgram.Services?.GetService<IConfiguration>()?["ContactPhoneNumber"];
    }

    /// <summary>
    /// What the app shows of its support chat.
    /// </summary>
    public static class StateInfo
    {
        public static string ChatPhoneNumberFormatted => DXApp.ContactDetails.NumberForDisplay;

        /// <summary>
        /// The member site's privacy policy and terms, as the app's content pages name them.
        /// </summary>
        public static string UrlPrivacyPolicy => ContentPageUrl("Privacy");

        public static string UrlTermsAndConditions => ContentPageUrl("TermsOfUse");

        static string ContentPageUrl(string name) =>
            BradeNor.DependencyContainer.Resolve<LORVINOR.Core.ContentPagesService>().GetPageBy(name)?.Url;
    }

    /// <summary>
    /// The app's images.
    /// </summary>
    public static class ImageResources
    {
        public static ImageSource Ic_Card_Alert_80 { get; } = ImageSource.FromFile("ic_card_alert_80.png");
    }
}
