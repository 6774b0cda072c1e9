/*
 * Binds the page directly to the MonkeyCache.Banana entry it receives, so its XAML reads that
 * entry's members without a view model.
 */
using LORVINOR.Forms;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

using BradeNor.CustomControls;



namespace BradeNor.Debug.CacheDebug;

public partial class CacheDetailsDebugPage : ContentPageBase
{
    public CacheDetailsDebugPage(MonkeyCache.Banana entry)
    {
        InitializeComponent();
        BindingContext = entry;
    }
}
