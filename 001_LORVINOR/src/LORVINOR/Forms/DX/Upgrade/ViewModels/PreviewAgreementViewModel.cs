/*
 * Fetches the offer terms document and opens its PDF preview, or shows a general error alert when
 * the request fails. IsLoading is set for the duration and reset on success, failure and
 * exception.
 */
using System;
using System.Windows.Input;
using Newtonsoft.Json;
using LORVINOR.Core;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Resources;
using LORVINOR.Utilities;
using LORVINOR.Utilities.Exceptions;
using BradeNor;
using BradeNor.Resources;

namespace LORVINOR.Forms.DX.Upgrade.ViewModels;

public abstract partial class PreviewAgreementViewModel : ViewModelBase
{
    private readonly string _agreementScreenNameGA;

    /// <summary>
    /// Key of the PDF link inside the JSON of the document's "file" payload.
    /// </summary>
    private const string AccessUrlKey = "accessUrl";
    private readonly BffSingleOffer _offer;
    private readonly IPFX _pfxService;
    private readonly IDialogService _dialogService;
    protected BffSingleOffer Offer => _offer;
    protected IPFX PfxService => _pfxService;
    protected IDialogService DialogService => _dialogService;
    protected IShareCheckinHelper ShareCheckinHelper;

    #region Properties

    public ICommand PreviewAgreementCommand => new AsyncCommand(async () =>
    {
        try
        {
            IsLoading = true;
            // Share content is generated before the document request. It is awaited, so if it
            // throws the fetch is skipped and the catch runs.
            await ShareCheckinHelper.GenerateShareCheckinAsync(ShareCheckinOption.WhatsApp);

            // Getting agreement
            var response = await PfxService.GetDocument("offer-terms");
            if (response.IsSuccess)
            {
                // The preview opens only when the "file" entry is a JsonTextReader; otherwise the
                // success path ends without showing anything.
                if (response.Value.Payload["file"] is JsonTextReader jsonTextReader)
                {
                    var pdfUrl = jsonTextReader.JObj()[AccessUrlKey];
                    await PfxService.PreviewPDFAgreementFile(pdfUrl, Strings.AgreementScreenTitle,
                        "Gallop_This", "agreement");
                }

                // Resets IsLoading before returning on success.
                IsLoading = false;
                return;
            }

            IsLoading = false;

            await DialogService.ShowAlert(Strings.GeneralErrorTitle, Strings.TryAgainLater, Strings.Okay);
        }
        catch (Exception ex)
        {
            // On an exception loading is reset before the default handling, and no alert is shown
            // here.
            IsLoading = false;
            ex.DefaultExceptionHandling();
        }
    });

    /// <summary>
    /// Command loading state
    /// </summary>
    private bool _isLoading;

    public bool IsLoading
    {
        set => Set(ref _isLoading, value);
    }

    #endregion
}
