/*
 * Acts as a base for link handlers that need a point-of-sale system. It overrides the one-argument
 * OnHandleLink, looks up the PosSystem through GetPosSystem and passes both to the abstract
 * two-argument overload. That overload's result is returned unchanged.
 */
namespace BradeNor.Services.DeepLinks.LinkHandlers;

using Microsoft.Maui.Controls;
using LORVINOR.Core;
using LORVINOR.Core.Controllers.CountrySpecific;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor.Resources;

/// <summary>
/// Base Country-Specific link handler.
/// </summary>
public abstract partial class BaseCountrySpecificLinkHandler : BaseLinkHandler
{
    private readonly IDialogService dialogService;
    private readonly IUserManager _userManager;

    protected IDialogService DialogService => this.dialogService;

    /// <inheritdoc />
    protected override async Task<bool> OnHandleLink(LinkIntent intent)
    {
        PosSystem? posSystem = GetPosSystem();
        return await this.OnHandleLink(intent, posSystem);
    }

    /// <summary>
    /// posSystem is nullable, so every implementation must handle a null value.
    /// </summary>
    protected abstract Task<bool> OnHandleLink(LinkIntent data, PosSystem? posSystem);
}
