namespace BradeNor.Home.Views;

/// <summary>
/// The icon of a bottom bar item; its animation is the image it shows.
/// </summary>
public class BottomBarIcon : Image
{
    public ImageSource AnimationSource
    {
        set => Source = value;
    }
}
