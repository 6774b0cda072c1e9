/*
 * Bottom popup that offers to link a membership. Its view model receives the host page, the native
 * UI service and feature availability, plus a callback that closes the popup. The close tap closes
 * it directly.
 */
using System;
using Microsoft.Maui.Controls;
using LORVINOR.Core;
using LORVINOR.Forms.DX.CustomControls;
using LORVINOR.Forms.DX.CreateAccount.ViewModels;
using BradeNor;

namespace LORVINOR.Forms.DX.CreateAccount.Views
{
    public partial class LinkMembershipBottomPopup : BottomPopupBase
    {
        public LinkMembershipBottomPopup(ContentPageBase page, INativeUIService nativeUiService,IFeatureAvailability featureAvailability)
        {
            InitializeComponent();
            // The lambda lets the view model close the popup without holding a reference to it.
            BindingContext = new LinkMembershipBottomPopupViewModel(page, nativeUiService, featureAvailability, () => CloseAsync());
        }
        
        private void OnCloseTapped(object sender, EventArgs e)
        {
            Close();
        }
    }
}
