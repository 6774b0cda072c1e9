/*
 * Debug view model holding a document loader and two write-only settings, a mock-inbox flag and a
 * document path, whose setters only store the value in a field.
 */
using LORVINOR.Forms;
using LORVINOR.Forms.DX;
using BradeNor.Services;

namespace BradeNor.Features.Debug;

public class DocumentsDebugViewModel(IDocumentLoaderService documentLoaderService) : ViewModelBase
{
	readonly IDocumentLoaderService _documentLoaderService = documentLoaderService;
	bool _isMockInboxServiceEnabled;
	string _documentPath;

	public bool IsMockInboxServiceEnabled
	{
		set => _isMockInboxServiceEnabled = value;
	}

	public string DocumentPath
	{
		set => _documentPath = value;
	}
}
