/*
 * Subclasses the web view handler as a partial class that has only an empty constructor.
 */
using Microsoft.Maui.Handlers;

namespace BradeNor.Handlers;
public partial class FAQWebViewHandler : WebViewHandler
{
	public FAQWebViewHandler()
	{
	}
}
