/*
 * Web join flow debug page whose toolbar is rebuilt with two fixed items whenever its view model
 * raises a property change, and which detaches that handler when the page is cleaned up.
 */
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Forms;
using BradeNor.Debug.WebJoinFlow.ViewModels;
using ToolbarItem = BradeNor.CustomControls.ToolbarItem;

namespace BradeNor.Debug.WebJoinFlow.Views;

public partial class WebJoinFlowDebugPage : ContentPageBase
{
    /// <summary>
    /// Both toolbar items are created once and reused on every rebuild, and their click handlers do
    /// nothing.
    /// </summary>
    private readonly ToolbarItem _compareToolbarItem = ToolbarItem.Create("Compare", (_, _) => { });
    private readonly ToolbarItem _detailsToolbarItem = ToolbarItem.Create("Details", (_, _) => { });

    #region Overrides
    protected override void OnPageCleanup()
    {
        base.OnPageCleanup();

        // Only a view model of this type is unsubscribed, so other binding contexts are left
        // untouched.
        if (BindingContext is WebJoinFlowDebugViewModel viewModel)
        {
            viewModel.PropertyChanged -= ViewModelOnPropertyChanged;
        }
    }
    #endregion

    private void ViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        UpdateToolbar();
    }

    private void UpdateToolbar()
    {
        // Clearing first keeps repeated property changes from stacking duplicates, so the toolbar
        // always ends up as exactly Compare then Details.
        ToolbarItems.Clear();
        ToolbarItems.Add(_compareToolbarItem);
        ToolbarItems.Add(_detailsToolbarItem);
    }
}
