/*
 * Explore tile with a description that sizes a background image and a brush layer laid over it.
 * The height helper sizes the image by a fixed ratio and the brush from the image's bottom edge,
 * the width helper sizes both, and the Y helper offsets the brush by a share of their combined
 * height.
 */
using System;
using Microsoft.Maui;
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Forms.DX.ExplorePF.ViewModels.Ancillary;
using LORVINOR.UI;

namespace LORVINOR.Forms.DX.ExplorePF.Views;

public partial class DXExplorePFItemWithDescriptionView : DXExplorePFItemBaseView
{
    public DXExplorePFItemWithDescriptionView()
    {
        InitializeComponent();
    }

    private void SetBackgroundBaseViewHeight(double x)
    {
        BackgroundImage.HeightRequest = x * DXExplorePFItemWithDescriptionViewModel.ImageToSizeRelation;

        // Uses the image's Y plus its requested height, counting a NaN height as 0.
        x = BackgroundImage.Y + (double.IsNaN(BackgroundImage.HeightRequest) ? 0 : BackgroundImage.HeightRequest);

        if (double.IsNaN(x)) return;

        // The brush gets two thirds of that bottom edge, with a floor of half the minimum tile
        // size; for example, Y 0 and an image height of 300 give 200.
        BackgroundBrush.HeightRequest = Math.Max(DXConstants.MinExplorePFItemWidthOrHeight / 2, x - (x / 3));
    }

    private void SetBackgroundBaseViewWidth(double x)
    {
        BackgroundImage.WidthRequest = x;

        // A NaN width returns here, after it has already been applied to the image.
        if (double.IsNaN(x)) return;

        BackgroundBrush.WidthRequest = x - Maui400Helpers.PixelSnapFactor;
    }

    private void SetBackgroundBaseViewY(double x)
    {
        // Resetting first means a NaN total leaves the brush untranslated instead of keeping an
        // old offset.
        BackgroundBrush.TranslationY = 0;

        var totalHeight = BackgroundBrush.Height + (double.IsNaN(BackgroundImage.Height) ? 0 : BackgroundImage.Height);

        if (double.IsNaN(totalHeight)) return;

        BackgroundBrush.TranslationY = totalHeight * DXExplorePFItemWithDescriptionViewModel.BackgroundBrushAndImageYRelation;
    }

    private static void SetPadding(DXExplorePFItemWithDescriptionViewModel theVm, Thickness theValue)
    {
        theVm.Padding = theValue;
    }
}
