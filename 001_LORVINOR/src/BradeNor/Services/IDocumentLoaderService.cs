/*
 * Loads documents and downloads a contract PDF stream by id, each result wrapped in a
 * PFXServicesResponse. Settable properties cover debug documents and the path.
 */
using LORVINOR.Core;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace BradeNor.Services;

public interface IDocumentLoaderService
{
	bool AddDebugDocument { get; set; }

	string DocumentPath { get; set; }

	Task<PFXServicesResponse<DocumentsResponse>> LoadDocumentsAsync();

	Task<PFXServicesResponse<Stream>> DownloadPdfContractAsync(string id);
}
