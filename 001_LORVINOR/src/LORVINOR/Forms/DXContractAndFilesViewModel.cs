/*
 * Loads the member's documents when the page appears, splits them into contracts and other files
 * for binding, and opens the one the user selects. PageAppearing fetches documents through the
 * document loader service, wraps each in a DXDocumentViewModel and splits them by IsContract.
 * DocumentSelectedCommand hands the tapped item to OpenDocumentAsync, which either pushes an HTML
 * preview page or downloads the PDF into a temporary file and pushes a PDF preview page. When a
 * response has no value, an error alert is shown through the dialog service resolved from the
 * dependency container.
 */
using System.Collections.Generic;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Forms.DX.ContractsAndFiles;
using LORVINOR.Forms.Pdf;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor;
using BradeNor.Resources;
using Serilog;

namespace LORVINOR.Forms;

public class DXContractAndFilesViewModel : ViewModelBase
{
    private readonly IShareCheckinHelper _shareCheckinHelper = null;
    private readonly LORVINOR.Core.IUserManager _userManager = null;
    private readonly BradeNor.Services.IDocumentLoaderService _documentLoaderService = null;
    private IEnumerable<DXDocumentViewModel> _contracts;
    private IEnumerable<DXDocumentViewModel> _otherFiles;
    /// <summary>
    /// Keeps the raw documents from the last successful load, and the wrapped lists are built from
    /// them.
    /// </summary>
    private IEnumerable<LORVINOR.Models.DTO.PFX.MobileService.Document> _documents;

    public DXContractAndFilesViewModel(LORVINOR.Core.IUserManager userManager, BradeNor.Services.IDocumentLoaderService documentLoaderService)
    {
        _userManager = userManager;
        _documentLoaderService = documentLoaderService;
        Title = Strings.ContractsAndFilesText;
        // The command is typed to DXDocumentViewModel, so the bound item arrives directly as the
        // argument of OpenDocumentAsync.
        DocumentSelectedCommand = new AsyncRelayCommand<DXDocumentViewModel>(OpenDocumentAsync);
    }

    public IEnumerable<DXDocumentViewModel> Contracts
    {
        get => _contracts;
        set
        {
            _contracts = value;
            OnPropertyChanged();
        }
    }

    public IEnumerable<DXDocumentViewModel> OtherFiles
    {
        get => _otherFiles;
        set
        {
            _otherFiles = value;
            OnPropertyChanged();
        }
    }

    public ICommand DocumentSelectedCommand
    {
        get;
    }

    /// <summary>
    /// This is async void, so the catch below is where load failures end up being logged.
    /// </summary>
    public async override void PageAppearing()
    {
        try
        {
            IsBusy = true;
            var response = await _documentLoaderService.LoadDocumentsAsync();
            // On a failed response the alert is shown and Contracts and OtherFiles keep their
            // previous values.
            if (!response.HasValue)
            {
                await DependencyContainer.Resolve<IDialogService>().ShowAlertAsync(Strings.ContractsFilesErrorDialogTitle, Strings.ContractsFilesErrorDialogMessage, Strings.OK, false, this);
                return;
            }
            _documents = response.Response.Documents;
            // ToList wraps each document once, so both filtered lists share the same view model
            // instances.
            var documents = _documents.Select(d => new DXDocumentViewModel(d)).ToList();
            Contracts = documents.Where(d => d.IsContract).ToList();
            OtherFiles = documents.Where(d => !d.IsContract).ToList();
        }
        catch (Exception ex)
        {
            Log.Error(ex, "Loading the member's documents failed");
        }
        finally
        {
            // Runs on the early return after the alert too, so the busy indicator is always
            // cleared.
            IsBusy = false;
        }
    }

    /// <summary>
    /// An HTML document opens at its address; any other is a PDF, downloaded from the backend and
    /// opened from a temporary file.
    /// </summary>
    private async Task OpenDocumentAsync(DXDocumentViewModel document)
    {
        // A null selection is ignored rather than treated as an error.
        if (document is null)
            return;
        if (document.DocumentLocation == DocumentLocation.HTML)
        {
            await Shell.Current.Navigation.PushAsync(new ZNDocumentPreviewPage { BindingContext = new ZNDocumentPreviewViewModel(document) });
            return;
        }
        // The loading flag is set on the selected item only and is reset in finally, even if the
        // download throws.
        document.IsDocumentLoading = true;
        try
        {
            var response = await _documentLoaderService.DownloadPdfContractAsync(document.Id);
            if (!response.HasValue)
            {
                await DependencyContainer.Resolve<IDialogService>().ShowAlertAsync(Strings.ContractsFilesErrorDialogTitle, Strings.ContractsFilesErrorDialogMessage, Strings.OK, false, this);
                return;
            }
            var viewModel = new PdfViewerViewModel { Title = document.Name };
            // The downloaded stream is disposed as soon as the temporary file is written, before
            // the preview page is pushed.
            await using (var pdf = response.Response)
                await viewModel.SaveTempFileAsync(pdf, $"{document.Id}.pdf");
            await Shell.Current.Navigation.PushAsync(new DXDocumentPreviewPage { BindingContext = viewModel });
        }
        finally
        {
            document.IsDocumentLoading = false;
        }
    }
}
