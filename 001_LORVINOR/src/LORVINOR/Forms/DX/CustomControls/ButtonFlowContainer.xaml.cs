/*
 * Vertical stack layout for a group of buttons. It exposes a bindable MainLayout and handles size
 * changes of its button container.
 */
using System;
using Microsoft.Maui.Controls;

namespace LORVINOR.Forms.DX.CustomControls
{
    public partial class ButtonFlowContainer : VerticalStackLayout
    {
        public static readonly BindableProperty MainLayoutProperty = BindableProperty.Create(nameof(MainLayout), typeof(Layout), typeof(ButtonFlowContainer));

        private const double SpaceBetweenMainLayout = 24;

        public ButtonFlowContainer()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Set-only wrapper that stores through MainLayoutProperty, so XAML bindings and styles can
        /// target it.
        /// </summary>
        public Layout MainLayout { set => SetValue(MainLayoutProperty, value); }

        private void OnButtonContainerSizeChanged(object sender, EventArgs args)
        {
        }
    }
}
