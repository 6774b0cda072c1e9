/*
 * Declares an attached property that lets XAML set a scroll view's content-inset adjustment
 * behavior, starting at Automatic; only a setter is exposed, so reading goes through GetValue.
 */
using Microsoft.Maui.Controls;

namespace LORVINOR.Forms.CustomControls.AttachedProperties;

public class IosScrollView
{
    public static readonly BindableProperty ContentInsetAdjustmentBehaviorProperty = BindableProperty.CreateAttached("ContentInsetAdjustmentBehavior", typeof(ContentInsetAdjustmentBehavior), typeof(IosScrollView), ContentInsetAdjustmentBehavior.Automatic);

    public static void SetContentInsetAdjustmentBehavior(BindableObject bindable, ContentInsetAdjustmentBehavior value)
    {
        bindable.SetValue(ContentInsetAdjustmentBehaviorProperty, value);
    }
}
