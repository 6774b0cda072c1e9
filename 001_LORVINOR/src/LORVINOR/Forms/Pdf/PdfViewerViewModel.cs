/*
 * Holds the PDF shown by a viewer page. SaveTempFileAsync writes the incoming stream to a cache
 * file and publishes its path, and SaveAgreementCommand shares that file under a title chosen by
 * IsReportSharing.
 */
using LORVINOR.Core.Constants;
using LORVINOR.Core.Interfaces;
using Microsoft.Extensions.DependencyInjection;
using System;
using System.IO;
using LORVINOR.Utilities;
using System.Windows.Input;
using Microsoft.Maui.ApplicationModel.DataTransfer;
using Microsoft.Maui.Controls;
using BradeNor;
using BradeNor.Resources;

namespace LORVINOR.Forms.Pdf;

public class PdfViewerViewModel : ViewModelBase
{
    private readonly IShare _shareService = Share.Default;
    private string _tempFilePath;
    private bool _isReportSharing;

    private const string TempPdfStorageFolder = "temp_pdfs";

    public string TempFilePath
    {
        get => _tempFilePath;
        set
        {
            _tempFilePath = value;
            OnPropertyChanged(nameof(TempFilePath));
        }
    }

    public bool IsReportSharing
    {
        get => _isReportSharing;
        set
        {
            _isReportSharing = value;
            OnPropertyChanged(nameof(IsReportSharing));
        }
    }

    /// <summary>
    /// Writes the PDF to a file of the app's cache that the viewer shows and the member can share.
    /// </summary>
    public async Task SaveTempFileAsync(Stream pdf, string fileName)
    {
        var folder = Path.Combine(FileSystem.CacheDirectory, TempPdfStorageFolder);
        // CreateDirectory does nothing when the folder already exists, so repeated saves reuse it,
        // and File.Create overwrites a file of the same name.
        Directory.CreateDirectory(folder);
        var path = Path.Combine(folder, fileName);
        await using (var file = File.Create(path))
            await pdf.CopyToAsync(file);
        // Set only after the copy finishes, so bindings never see the path of a half-written file;
        // the copy starts at the stream's current position.
        TempFilePath = path;
    }

    public ICommand SaveAgreementCommand
    {
        get
        {
            // A new Command is built on each get; it expects SaveTempFileAsync to have set the
            // path first.
            return new Command(async () =>
            {
                await _shareService.RequestAsync(new ShareFileRequest
                {
                    File = new ShareFile(_tempFilePath),
                    Title = _isReportSharing ? Strings.PdfReportDownloadButton : Strings.ButtonDownload
                });
            });
        }
    }
}
