/*
 * Clips an Image to an ellipse that always fills its allocated size, so a square view shows as a
 * circle and any other shape as an oval. A bindable placeholder fills in the source when none is
 * set.
 */
namespace LORVINOR.Forms.Native.Controls.ClubInfo;

/// <summary>
/// A round image (a club's or a membership's logo); the placeholder shows until the image is set.
/// </summary>
public class ClubInfoCircleImageView : Image
{
    public static readonly BindableProperty PlaceholderProperty =
        BindableProperty.Create(nameof(Placeholder), typeof(ImageSource), typeof(ClubInfoCircleImageView),
            propertyChanged: (bindable, _, placeholder) =>
            {
                // The placeholder is applied only when the placeholder itself changes and Source
                // is null at that moment; a source set to null later does not bring it back.
                if (bindable is Image { Source: null } image)
                    image.Source = (ImageSource)placeholder;
            });

    /// <summary>
    /// Starts with an empty ellipse, so nothing shows until the first layout gives a size.
    /// </summary>
    public ClubInfoCircleImageView() => Clip = new Microsoft.Maui.Controls.Shapes.EllipseGeometry();

    public ImageSource Placeholder
    {
        get => (ImageSource)GetValue(PlaceholderProperty);
        set => SetValue(PlaceholderProperty, value);
    }

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);
        // For a view of 80 by 60 the centre is (40, 30) and the radii are 40 and 30.
        Clip = new Microsoft.Maui.Controls.Shapes.EllipseGeometry(new Point(width / 2, height / 2), width / 2, height / 2);
    }
}
