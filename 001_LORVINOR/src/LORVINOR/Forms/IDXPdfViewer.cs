/*
 * A MAUI IView that exposes a read-write FilePath string.
 */
using Microsoft.Maui;

namespace LORVINOR.Forms;

public interface IDXPdfViewer :
	IView
{
	string FilePath { get; set; }
}
