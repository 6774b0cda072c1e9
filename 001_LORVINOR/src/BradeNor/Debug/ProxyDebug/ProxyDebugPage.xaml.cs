namespace BradeNor.Debug.ProxyDebug;

using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Forms;

[XamlFilePath("Features/Debug/ProxyDebug/ProxyDebugPage.xaml")]
public partial class ProxyDebugPage : ContentPageBase
{
}
