/*
 * Settings view model with no members of its own; all its behavior comes from
 * SettingsViewModelBase.
 */
using CommunityToolkit.Maui.Core.Extensions;

using LORVINOR.Core;
using FFImageLoading.Maui;
using Plugin.Maui.Apptentive;
using LORVINOR.Forms.DX.Settings.Views;

namespace LORVINOR.Forms.DX.Settings.ViewModels;

public class DXSettingsViewModelUnauth: SettingsViewModelBase
{

}
