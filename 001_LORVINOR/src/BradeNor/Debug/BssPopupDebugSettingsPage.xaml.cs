using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Forms;

namespace BradeNor.Debug;

[XamlFilePath("Debug/Bss/BssPopupDebugSettingsPage.xaml")]
public partial class BssPopupDebugSettingsPage : ContentPageBase
{
}
