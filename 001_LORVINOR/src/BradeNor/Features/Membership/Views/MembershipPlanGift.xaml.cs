using LORVINOR.Core.Services;
using LORVINOR.Core.Services.Logging;
using LORVINOR.Core.Services.Payments.Stripe;
using LORVINOR.Core.Services.Payments.Stripe.API;
using LORVINOR.Forms;
using LORVINOR.Forms.DX.CustomControls.Dialogs;
using LORVINOR.Forms.DX.Membership;
using LORVINOR.Utilities;
using System.Diagnostics.CodeAnalysis;
using LORVINOR.Core.Utilities.Extensions;
using LORVINOR.Core.V2;
using LORVINOR.Core.V2.Mobile;
using LORVINOR.Forms.DX;
using BradeNor.Features.BookASession.Services;
using BradeNor.Features.Dashboard;
using BradeNor.Features.Devices.DeviceRegistration;
using BradeNor.Features.Devices.Versioning;
using BradeNor.Features.Logging;
using BradeNor.Features.Membership;
using BradeNor.Features.Membership.ViewModels;
using BradeNor.Features.Settings;
using BradeNor.Features.Stripe;
using BradeNor.Features.Stripe.Views;
using BradeNor.Features.UserInformation;
using BradeNor.Logging;
using BradeNor.Services;
using BradeNor.ValueConverters;
using TimOliver.TOCropViewController.Maui;
using Path = Microsoft.Maui.Controls.Shapes.Path;
namespace BradeNor.Features.Membership.Views
{
    [XamlFilePath("Features/Membership/Views/MembershipPlanGift.xaml")]
    public partial class MembershipPlanGift : DXPlanInfoRow
    {
        /// <summary>
        /// The constructor only loads the XAML. Row behaviour and layout come from DXPlanInfoRow,
        /// so change the base class rather than adding logic here.
        /// </summary>
        public MembershipPlanGift()
        {
            // InitializeComponent must run first. Named elements declared in the XAML are null
            // until it has loaded the markup.
            InitializeComponent();
        }
    }
}
