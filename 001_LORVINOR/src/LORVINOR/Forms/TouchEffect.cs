/*
 * An attached ShouldScale property for any View. Once it is set to true, a tap shrinks the view
 * and then restores it.
 */
namespace LORVINOR.Forms;

/// <summary>
/// How a view answers a touch: with ShouldScale it shrinks a little while tapped.
/// </summary>
public static class TouchEffect
{
    public static readonly BindableProperty ShouldScaleProperty =
        BindableProperty.CreateAttached("ShouldScale", typeof(bool), typeof(TouchEffect), false, propertyChanged: OnShouldScaleChanged);

    public static bool GetShouldScale(BindableObject view) => (bool)view.GetValue(ShouldScaleProperty);

    public static void SetShouldScale(BindableObject view, bool value) => view.SetValue(ShouldScaleProperty, value);

    static void OnShouldScaleChanged(BindableObject bindable, object oldValue, object newValue)
    {
        // Only a change to true adds a recognizer; a change to false removes nothing, and the tap
        // handler checks the current value instead.
        if (bindable is not View view || newValue is not true)
            return;
        var tap = new TapGestureRecognizer();
        tap.Tapped += async (_, _) =>
        {
            // Reads the value at tap time, so a view switched off after setup does not animate.
            if (!GetShouldScale(view))
                return;
            // Scales to 95% over 100 ms, then back to full size over another 100 ms, 200 ms in
            // all.
            await view.ScaleTo(0.95, 100);
            await view.ScaleTo(1, 100);
        };
        view.GestureRecognizers.Add(tap);
    }
}
