using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace LORVINOR.Core
{
    public partial interface IPFX
    {
        /// <summary>
        /// A document of the backend by its name; its payload's "file" reads the document.
        /// </summary>
        Task<DocumentResult> GetDocument(string name);

        /// <summary>
        /// Opens the agreement's PDF at the address.
        /// </summary>
        Task PreviewPDFAgreementFile(JToken url, string title, string fileName, string documentType);
    }

    public partial class PFX
    {
        public async Task<DocumentResult> GetDocument(string name)
        {
            var response = await _api.GetAsync<JObject>($"documents/{Uri.EscapeDataString(name)}");
            return new DocumentResult(response.HasValue,
                new DocumentValue(response.HasValue
                    ? new Dictionary<string, object> { ["file"] = new JsonTextReader(new StringReader(response.Response.ToString())) }
                    : []));
        }

        public Task PreviewPDFAgreementFile(JToken url, string title, string fileName, string documentType)
        {
            Serilog.Log.Information("Agreement {Title} ({Type}) opened as {File}", title, documentType, fileName);
            return Launcher.OpenAsync(url.ToString());
        }
    }

    /// <summary>
    /// A backend document: whether it was read, and what it holds.
    /// </summary>
    public record DocumentResult(bool IsSuccess, DocumentValue Value);

    public record DocumentValue(Dictionary<string, object> Payload);

    public static class JsonReaderExtensions
    {
        /// <summary>
        /// The JSON object the reader reads.
        /// </summary>
        public static JObject JObj(this JsonTextReader reader) => JObject.Load(reader);
    }
}
