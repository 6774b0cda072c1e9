using CommunityToolkit.Maui.Layouts;
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls.Shapes;
using LORVINOR.Forms.DX.CustomControls;
using LORVINOR.Forms.DX.Extensions.Resources.Dimensions;
using LORVINOR.Forms.DX.Extensions.Resources.Fonts;
using LORVINOR.Forms.DX.Features.ATHRewards.Messages;
using LORVINOR.Forms.DX.Features.ATHRewards.Pages;
using LORVINOR.Forms.DX.Features.ATHRewards.Views;
using LORVINOR.Forms.DX.Features.BarcodeScanner.Pages;
using LORVINOR.Forms.DX.Features.BarcodeScanner.Views;
using LORVINOR.Forms.DX.Features.DealerLocator.Messages;
using LORVINOR.Forms.DX.Features.DealerLocator.Pages;
using LORVINOR.Forms.DX.Features.GlobalDealers.Pages;
using LORVINOR.Forms.DX.Features.GlobalResources.Pages;
using LORVINOR.Forms.DX.Features.Home.Views;
using LORVINOR.Forms.DX.Features.Perks.Pages;
using LORVINOR.Forms.DX.Features.Profile.Pages;
using LORVINOR.Forms.DX.Perks.Models;
using LORVINOR.Forms.DX.Perks.Pages;
using LORVINOR.Forms.DX.Perks.ViewModels;
using LORVINOR.Forms.DX.Perks.ViewModels.Landing;
using LORVINOR.Forms.DX.Perks.Views.FilterAndSort;
using BradeNor.DataServices.Data;
using BradeNor.MessageTypes;
using BradeNor.ViewModels;
using System.Runtime.CompilerServices;
using LORVINOR.Forms.DX.Extensions.Resources.Images;
using LORVINOR.Forms.DX.Extensions.Resources.Styles;
using LORVINOR.Forms.DX.Features.Challenges.Pages;
using LORVINOR.Forms.DX.Features.Challenges;
using LORVINOR.Forms.DX.Features.Challenges.Messages;
using LORVINOR.Forms.DX.Features.Perks.Views;

namespace LORVINOR.Forms.DX.Perks.Views.Landing;

public partial class PerksPage : LORVINOR.Forms.ContentPageBase
{
}
