using CommunityToolkit.Maui.Core.Extensions;

using LORVINOR.Forms.DX.Comms.ViewModels;
using LORVINOR.Forms.DX.Cards.ViewModels;
using LORVINOR.Forms.DX.Settings.Views.PopupViews;
using LORVINOR.Forms.DX.Share.Components;
using LORVINOR.Core;
using FFImageLoading.Maui;
using Plugin.Maui.Apptentive;
using LORVINOR.Core.Interfaces.Requests;
using LORVINOR.Forms.DX.Settings.Views;
using BradeNor.DataAccess.Clients;
using LORVINOR.Forms.DX.Comms;
using LORVINOR.Forms.DX.Comms.Views;

namespace LORVINOR.Forms.DX.Settings.ViewModels;

/// <summary>
/// Unauthenticated settings; all behaviour comes from SettingsViewModelBase.
/// </summary>
public class DXSettingsViewModelUnauth: SettingsViewModelBase
{

}
