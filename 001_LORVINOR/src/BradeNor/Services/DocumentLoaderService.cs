/*
 * Loads the member's document list from the backend and opens one document's PDF as a stream. When
 * AddDebugDocument is set and a file exists at DocumentPath, a successful list gains that file
 * under a fixed id. A download of that id is then read from the file instead of the backend, so
 * both properties must be set before either call.
 */
using LORVINOR.Core;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace BradeNor.Services;

/// <summary>
/// The member's documents at the backend; for a debug build, a PDF of the device can be listed beside them.
/// </summary>
public class DocumentLoaderService(ApiClient api) : IDocumentLoaderService
{
	const string DebugDocumentId = "debug-document";

	public bool AddDebugDocument { get; set; }

	public string DocumentPath { get; set; }

	public async Task<PFXServicesResponse<DocumentsResponse>> LoadDocumentsAsync()
	{
		var response = await api.GetAsync<DocumentsResponse>("documents");
		// A failed response is passed back as it is, without the extra entry.
		if (response.HasValue && AddDebugDocument && File.Exists(DocumentPath))
			response.Response.Documents.Add(new Document
			{
				Id = DebugDocumentId,
				Name = Path.GetFileName(DocumentPath),
				DocumentLocation = LORVINOR.Forms.DocumentLocation.PDF,
				DocumentType = LORVINOR.Forms.DocumentType.OTHER
			});
		return new PFXServicesResponse<DocumentsResponse>(response);
	}

	public async Task<PFXServicesResponse<Stream>> DownloadPdfContractAsync(string id)
	{
		if (id == DebugDocumentId && File.Exists(DocumentPath))
			return new PFXServicesResponse<Stream>(new PFXResponse<Stream>(PFXResponseCodes.Success, File.OpenRead(DocumentPath)));
		// The id is escaped so a slash or space in it stays inside one path segment.
		return new PFXServicesResponse<Stream>(await api.GetStreamAsync($"documents/{Uri.EscapeDataString(id)}/pdf"));
	}
}
