using CommunityToolkit.Mvvm.Messaging;
using LORVINOR.Core.Services.DTO.Protocol;
using LORVINOR.Core.Services.Helpers;
using LORVINOR.Core.Services.Messaging;
using BradeNor.BillingInfo.ViewModels;
using BradeNor.CustomControls;
using static LORVINOR.Core.Services.DTO.Protocol.OpusDeveloperAPIRequest;

namespace BradeNor.BillingInfo.Views;

public partial class BillingInfoAndBalancePage : ContentPageBase
{
}
