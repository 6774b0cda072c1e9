/*
 * Wraps one document for a preview screen. Its URL becomes the HTML source the page shows. The
 * share command hands that same URL, titled with the document's name, to the platform share sheet.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Core.Extensions;
using BradeNor;
using BradeNor.Services;

namespace LORVINOR.Forms.DX.ContractsAndFiles
{
    public class ZNDocumentPreviewViewModel : ViewModelBase
    {
        private readonly IShareService _shareService;
        private readonly IDocumentLoaderService _documentLoaderService;
        private readonly string _documentName;
        private readonly DXDocumentViewModel _documentViewModel;

        public ZNDocumentPreviewViewModel(DXDocumentViewModel document)
        {
            _documentViewModel = document;
            _documentName = document.Name;
            Document = document;
            HtmlSource = document.DocumentUrl;
            // The title is the name captured once in the constructor, so sharing uses the name the
            // document had when this view model was built.
            ShareCommand = new AsyncRelayCommand(() => Share.Default.RequestAsync(new ShareTextRequest { Uri = HtmlSource, Title = _documentName }));
        }
        /// <summary>
        /// Gets or sets the HTML source.
        /// </summary>
        /// <value>The HTML source.</value>
        public string HtmlSource { get; }

        public DXDocumentViewModel Document { get; }

        /// <summary>
        /// Gets ShareCommand
        /// </summary>
        public ICommand ShareCommand { get; }
    }
}
