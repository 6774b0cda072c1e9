using LORVINOR.Forms;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

using BradeNor.CustomControls;

namespace BradeNor.Debug.MemoryReport;

public partial class MemoryReportDebugPage : ContentPageBase
{
    public MemoryReportDebugPage()
    {
        InitializeComponent();
        BindingContext = new MemoryReportDebugViewModel();
    }
}
