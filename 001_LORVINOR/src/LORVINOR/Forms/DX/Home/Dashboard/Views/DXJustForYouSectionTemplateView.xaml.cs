/*
 * Template for a just-for-you item. Its write-only properties push values straight into named
 * child views. Its size handler re-measures the grid when either the root layout or the grid
 * itself resizes while attached to a window.
 */
using System;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;

namespace LORVINOR.Forms.DX.Home.Dashboard.Views;

public partial class DXJustForYouSectionTemplateView : Grid
{
    public DXJustForYouSectionTemplateView()
    {
        InitializeComponent();
        PlaceholderIcon.Text = FontIcons.SatelliteDish;
        // The displayed image and DefaultImageSource both start as the default letter image.
        BackgroundImageView.Source = DefaultImageSource = DefaultImages.DefaultLetter;
        
        RootLayout.SizeChanged += RootLayoutOnSizeChanged;
        // Both events share one handler, so a single resize can cause two measure invalidations.
        SizeChanged += RootLayoutOnSizeChanged;
    }

    private void RootLayoutOnSizeChanged(object sender, EventArgs e)
    {
        // Re-measuring is skipped while the view is not in a window.
        if (Window is null) return;
        
        InvalidateMeasure();
    }

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);
    }

    public string? LeftIcon { set => LeftIconText.Text = value; }

    /// <summary>
    /// Setting an image also replaces DefaultImageSource with the same value.
    /// </summary>
    public string? BackgroundImage { set => DefaultImageSource = BackgroundImageView.Source = value; }

    public Color? LeftIconColor { set => LeftIconText.TextColor = value; }

    public string Text { set => MainText.Text = value; }

    public Color TextColor { set => MainText.TextColor = value; }

    /// <summary>
    /// Tap and pointer-press share one command, and CommandParameter is set on both in the same
    /// way.
    /// </summary>
    public ICommand Command
    {
        set
        {
            _tapGestureRecognizer.Command = value;
            _pointerGestureRecognizer.PointerPressedCommand = value;
        }
    }

    public object CommandParameter
    {
        set
        {
            _tapGestureRecognizer.CommandParameter = value;
            _pointerGestureRecognizer.PointerPressedCommandParameter = value;
        }
    }
}
