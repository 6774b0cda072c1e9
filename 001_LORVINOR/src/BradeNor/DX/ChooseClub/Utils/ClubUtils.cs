/*
 * Shows an alert whose title and confirm label depend on whether the device's default culture is a
 * supported India language. If the user confirms, it opens a link in the default browser: a fixed
 * website when no presale link is given, otherwise the presale link.
 */
using LORVINOR.Core;
using LORVINOR.Forms;

namespace BradeNor.DX.ChooseClub.Utils;

public static class ClubUtils
{
    public static async Task AskForLetsMoveTogether(IDeviceService deviceService, string? presaleLink = null)
    {
        var isSupportedLanguageIndia = deviceService.DefaultCulture.Name.IsSupportedIndiaLanguage();
        var title = isSupportedLanguageIndia ? AppStrings.AreYouInTheBodyZero_ModalTitle : AppStrings.ChooseClubCVC_Title_Text;
        var btnClickLabel = isSupportedLanguageIndia ? AppStrings.ShopAtBodyZero_ActionButton : AppStrings.Action_Text_Continue;

        var isClicked = await deviceService.ShowAlertPopup(
            title,
            AppStrings.AreYouInTheBodyZero_ModalSubtitle,
            isLinkForIndia: isSupportedLanguageIndia,
            btnClickLabel,
            AppStrings.ChooseAClub_Club_Unavailable_Pop_Up_a_Btn3);

        if (isClicked)
        {
            // A null presale link selects the fixed website constant. Any other value, including
            // an empty string, has the parameter constant appended by plain string concatenation.
            if (presaleLink is null)
                _ = deviceService.OpenLinkInDefaultBrowser(GlobalConstants.BodyZeroWesbite);
            else
            {
                var link = presaleLink + GlobalConstants.PresaleLinkParams;
                _ = deviceService.OpenLinkInDefaultBrowser(link);
            }
        }
    }
}
