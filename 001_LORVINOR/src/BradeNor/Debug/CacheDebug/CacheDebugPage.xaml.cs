/*
 * Binds the page to a new CacheDebugViewModel and keeps that same instance in ViewModel, so the
 * bindings and code reading ViewModel share one object.
 */
using MonkeyCache;
using LORVINOR.Forms;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

using BradeNor.CustomControls;



namespace BradeNor.Debug.CacheDebug;

public partial class CacheDebugPage : ContentPageBase
{
    public CacheDebugPage()
    {
        InitializeComponent();
        BindingContext = ViewModel = new CacheDebugViewModel();
    }

    public CacheDebugViewModel ViewModel { get; set; }
}
