/*
 * Copies a Document's identifier, name, location, URL, location kind and type into plain
 * properties when constructed. Afterwards DocumentLocation and DocumentType can only change inside
 * the class because their setters are private, while the other properties stay writable.
 * IsContract compares the stored type with CONTRACT, so a null type yields false.
 */
using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Forms;

/// <summary>
/// Wraps a Document for display.
/// </summary>
public partial class DXDocumentViewModel
{
    #region Properties

    /// <summary>
    /// The setters in this class only store the value and raise no change notifications.
    /// </summary>
    bool isDocumentLoading;

    public bool IsDocumentLoading
    {
        get => isDocumentLoading;
        set => isDocumentLoading = value;
    }
    
    private string id;

    public string Id
    {
        get => id;
        set => id = value;
    }

    private string name;

    public string Name
    {
        get => name;
        set => name = value;
    }
    
    private string location;

    public string Location
    {
        get => location;
        set => location = value;
    }

    private string documentUrl;

    public string DocumentUrl
    {
        get => documentUrl;
        set => documentUrl = value;
    }

    private DocumentLocation? _documentLocation;
    public DocumentLocation? DocumentLocation
    {
        get => _documentLocation;
        private set => _documentLocation = value;
    }

    private DocumentType? _documentType;
    public DocumentType? DocumentType
    {
        get => _documentType;
        private set => _documentType = value;
    }

    public bool IsContract => DocumentType == LORVINOR.Forms.DocumentType.CONTRACT;

    #endregion

    /// <summary>
    /// Copies each member of document one to one, with DocumentURL landing in DocumentUrl; a null
    /// document throws on the first access.
    /// </summary>
    public DXDocumentViewModel(Document document)
    {
        Id = document.Id;
        Name = document.Name;
        Location = document.Location;
        DocumentUrl = document.DocumentURL;
        DocumentLocation = document.DocumentLocation;
        DocumentType = document.DocumentType;
    }
}
