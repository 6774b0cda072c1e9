/*
 * Debug page that loads its layout and binds to a new proxy debug view model.
 */
namespace BradeNor.Debug.ProxyDebug;

using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Forms;

public partial class ProxyDebugPage : ContentPageBase
{
    public ProxyDebugPage()
    {
        // Layout is built first, then the binding context is set.
        InitializeComponent();
        BindingContext = new ProxyDebugViewModel();
    }
}
