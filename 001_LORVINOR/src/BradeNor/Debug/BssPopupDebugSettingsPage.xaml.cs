using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Forms;

namespace BradeNor.Debug;

public partial class BssPopupDebugSettingsPage : ContentPageBase
{
}
