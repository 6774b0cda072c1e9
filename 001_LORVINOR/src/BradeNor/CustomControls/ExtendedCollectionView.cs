/*
 * Adds a Bounces bindable property that defaults to true; it is set-only, so it can be set from
 * XAML or a binding.
 */
namespace BradeNor.CustomControls;

public class ExtendedCollectionView :
    CollectionView
{
    public static readonly BindableProperty BouncesProperty = BindableProperty.Create(nameof(Bounces), typeof(bool), typeof(ExtendedCollectionView), true);
    public bool Bounces
    {
        set => SetValue(BouncesProperty, value);
    }
}
