using System.Runtime.CompilerServices;
using Foundation;
using LORVINOR.Forms;
using LORVINOR.Forms.MapView;
using LORVINOR.Forms.RewardsTracker;
using LORVINOR.Features.Account;
using LORVINOR.Features.Leaderboard;
using LORVINOR.Features.Referrals;
using LORVINOR.Features.Workouts;
using LORVINOR.Core.Controls;
using LORVINOR.Core.Interfaces.DX;
using LORVINOR.Core.Managers;
using LORVINOR.Core.Services;
using LORVINOR.Core.Services.Backend;
using LORVINOR.Forms.MyPerformance;
using LORVINOR.Forms.NavigationModels;
using LORVINOR.Forms.QrCode.DXMMBlackCard;
using LORVINOR.Forms.Audio;
using LORVINOR.Forms.EventDetails;
using LORVINOR.Forms.Notifications;
using LORVINOR.Forms.Player.ImageViewer;
using Plugin.Maui.Apptentive;
using UIKit;
using MemberResignationModel = LORVINOR.Forms.MemberResignationModel;
using LORVINOR.Forms.Enrollment;
using MigrationModel = LORVINOR.Forms.MigrationModel;
using LORVINOR.Forms.SafeBlePlay;
using LORVINOR.Forms.Player.FullScreenVideo;
using LORVINOR.Forms.Pause;
using LORVINOR.Forms.Classes;
using LORVINOR.Forms.DX.Pages.Details;
using LORVINOR.Forms.PageItems;
using LORVINOR.Forms.ProductDescription.Plan;
using LORVINOR.Forms.ProductDescription.Device;
using LORVINOR.Forms.QrCode;
using LORVINOR.Forms.Home;
using LORVINOR.Forms.Views;
using LORVINOR.Forms.Workouts;
using LORVINOR.Forms.DX.ViewModels;
using LORVINOR.Forms.DX.Tags;
using LORVINOR.Forms.WebCheckout.ZN;
using BradeNor.DX.Messages.Models;
using BradeNor.Onboarding.PairedDevices;
using LORVINOR.Forms.UHC;
using LORVINOR.Forms.Subscription.Sales;
using LORVINOR.Features.Payments.DX;
using static LORVINOR.Forms.Workouts.CallToAction.CTATemplateConfig;

namespace LORVINOR.Forms
{
    /// <summary>
    /// iOS navigation service; one class implements the app, LORVINOR and home-page navigation
    /// interfaces, so all three share one instance's state.
    /// </summary>
    public class NavigationService : INavigationService, BradeNor.IPFNavigation, BradeNor.IHomePageNavigation
    {
    }
}
