using LORVINOR.Core.Constants;
using LORVINOR.Core.Interfaces;
using LORVINOR.Core.Services.Local;
using Microsoft.Extensions.DependencyInjection;
using LORVINOR.Forms.Services.Local;
using System;
using System.IO;
using LORVINOR.Utilities;
using System.Windows.Input;
using LORVINOR.Core.Interfaces.Services;
using LORVINOR.Core.Utilities;
using LORVINOR.Forms.Utilities;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Controls;
using LORVINOR.Core.Managers.Navigation;
using LORVINOR.Core.Managers;
using BradeNor;

namespace LORVINOR.Forms.Pdf;

/// <summary>
/// Shares a PDF stored at a temporary path.
/// </summary>
public class PdfViewerViewModel : ViewModelBase
{
    private readonly IShareService _shareService = Resolver.ServiceProvider.GetService<IShareService>();
    private string _tempFilePath;
    private bool _isReportSharing;

    private const string TempPdfStorageFolder = "temp_pdfs";

    public string TempFilePath
    {
        set
        {
            _tempFilePath = value;
            OnPropertyChanged(nameof(TempFilePath));
        }
    }

    public bool IsReportSharing
    {
        set
        {
            _isReportSharing = value;
            OnPropertyChanged(nameof(IsReportSharing));
        }
    }

    /// <summary>
    /// A new command is built on every read of this property.
    /// </summary>
    public ICommand SaveAgreementCommand
    {
        get
        {
            return new Command(async () =>
            {
                await _shareService.RequestAsync(new ShareFileRequest
                {
                    File = new ShareFile(_tempFilePath),
                    Title = _isReportSharing ? PFResources.PdfReportDownloadButton : PFResources.ButtonDownload
                });
            });
        }
    }
}
