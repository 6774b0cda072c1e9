/*
 * Signed-out day-pass section whose get-only IsVisible is never assigned, so it reads false.
 */
using LORVINOR.Core;
using LORVINOR.Forms.DX.Home.Dashboard.ViewModels;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels.UnAuthenticated;

public class DXDayPassSectionViewModelUnAuth : DXDayPassSectionViewModelBase
{
    public override bool IsVisible { get; }
}
