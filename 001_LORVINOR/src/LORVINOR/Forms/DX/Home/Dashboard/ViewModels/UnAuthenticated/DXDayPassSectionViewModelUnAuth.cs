using LORVINOR.Core;
using LORVINOR.Core.Logging;
using LORVINOR.Forms.DX.Home.Dashboard.ViewModels;
using LORVINOR.Logos;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor;
using BradeNor.Client;
using static LORVINOR.Core.ApplicationConstants.Values.AnalyticValues.Events.Labels;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels.UnAuthenticated;

/// <summary>
/// Day pass offer for signed-out visitors.
/// </summary>
public class DXDayPassSectionViewModelUnAuth : DXDayPassSectionViewModelBase
{
    /// <summary>
    /// Getter-only with no initializer, so it stays at its default unless set in a constructor.
    /// </summary>
    public override bool IsVisible { get; }
}
