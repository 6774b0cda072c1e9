/*
 * Debug page for documents; its view model gets the document loader service resolved from the
 * dependency container at construction.
 */
using LORVINOR.Core.Services;
using LORVINOR.Forms;
using BradeNor.Features.Membership;
using UIKit;

namespace BradeNor.Features.Debug
{
    public partial class DocumentsDebugPage : ContentPageBase
    {
        public DocumentsDebugPage()
        {
            InitializeComponent();
            BindingContext = new DocumentsDebugViewModel(DependencyContainer.Resolve<BradeNor.Services.IDocumentLoaderService>());
        }
    }
}
