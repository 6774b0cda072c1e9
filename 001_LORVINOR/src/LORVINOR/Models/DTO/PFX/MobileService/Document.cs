using LORVINOR.Forms;

namespace LORVINOR.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// One of the member's documents as the backend lists it.
    /// </summary>
    public class Document
    {
        public string Id { get; set; }

        public string Name { get; set; }

        /// <summary>
        /// The club where the document was signed.
        /// </summary>
        public string Location { get; set; }

        public string DocumentURL { get; set; }

        public DocumentLocation? DocumentLocation { get; set; }

        public DocumentType? DocumentType { get; set; }
    }

    /// <summary>
    /// The member's contracts and files.
    /// </summary>
    public class DocumentsResponse
    {
        public List<Document> Documents { get; set; } = new();
    }
}
