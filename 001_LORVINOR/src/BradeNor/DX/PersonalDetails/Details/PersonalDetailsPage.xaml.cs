using ApplePayment.Services;
using CommunityToolkit.Mvvm.Messaging;
using LORVINOR.Core.Analytics;
using LORVINOR.Core.ImageCaching;
using LORVINOR.Core.Messages.Messages;
using LORVINOR.Core.RestApi;
using LORVINOR.Core.Services;
using LORVINOR.Core.Services.GlobalError;
using LORVINOR.Core.Services.Navigation;
using LORVINOR.Forms;
using BradeNor.Dependency;
using BradeNor.ImageCaching;

namespace BradeNor.DX.PersonalDetails.Details;

public partial class PersonalDetailsPage : ContentPageBase
{
    /// <summary>
    /// Public so callers outside the page can drop keyboard focus from the form fields.
    /// </summary>
    public void UnfocusFields()
    {
    }
}
