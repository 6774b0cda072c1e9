using System.Collections.Generic;
using System.Windows.Input;

namespace LORVINOR.Forms;

/// <summary>
/// Lists member documents split into contracts and other files.
/// </summary>
public class DXContractAndFilesViewModel : ViewModelBase
{
    private readonly IShareCheckinHelper _shareCheckinHelper = null;
    private readonly LORVINOR.Core.IUserManager _userManager = null;
    private readonly BradeNor.Services.IDocumentLoaderService _documentLoaderService = null;
    private IEnumerable<DXDocumentViewModel> _contracts;
    private IEnumerable<DXDocumentViewModel> _otherFiles;
    /// <summary>
    /// The raw list is kept so both groups come from the same loaded data.
    /// </summary>
    private IEnumerable<LORVINOR.Models.DTO.PFX.MobileService.Document> _documents;

    public IEnumerable<DXDocumentViewModel> Contracts
    {
        set
        {
        }
    }

    public IEnumerable<DXDocumentViewModel> OtherFiles
    {
        set
        {
        }
    }

    public ICommand DocumentSelectedCommand
    {
        get;
    }

    /// <summary>
    /// Async void override: the page does not wait for loading, and errors escape unless caught
    /// here.
    /// </summary>
    public async override void PageAppearing()
    {
    }
}
