/*
 * Bordered error banner holding a text label and an icon image, whose appearance callers set
 * through write-only properties that pass values straight to those two elements.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;
using Microsoft.Maui.Graphics;
using BradeNor.CustomControls;

namespace BradeNor.Features.BillingInfo.Views;

public partial class PaymentErrorView : ExtendedBorder
{
    /// <summary>
    /// None of these properties keeps its own value: each setter writes directly to the label or
    /// image, so nothing can be read back.
    /// </summary>
    public string ErrorText
    {
        set => ErrorTextLabel.Text = value;
    }

    public double ErrorTextLineHeight
    {
        set => ErrorTextLabel.LineHeight = value;
    }

    public ImageSource Icon
    {
        set => ErrorIconImage.Source = value;
    }

    public Color TextColor
    {
        set => ErrorTextLabel.TextColor = value;
    }

    public Color IconColor
    {
        set => ErrorIconImage.Color = value;
    }

    public TextAlignment VerticalTextAlignment
    {
        set => ErrorTextLabel.VerticalTextAlignment = value;
    }

    public LayoutOptions IconVerticalOptions
    {
        set => ErrorIconImage.VerticalOptions = value;
    }

    /// <summary>
    /// The setters rely on ErrorTextLabel and ErrorIconImage, which exist only after
    /// InitializeComponent has run.
    /// </summary>
    public PaymentErrorView()
    {
        InitializeComponent();
    }
}
