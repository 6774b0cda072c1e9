/*
 * Code-behind for a grid that hosts a Lottie animation and passes its source on to the inner
 * AnimationView.
 */
using CommunityToolkit.Mvvm.Input;
using MPowerKit.Lottie;
using LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

namespace LORVINOR.Forms.DX.Home.Dashboard.Views;

public partial class DXHeroView : Grid
{
    public DXHeroView()
    {
        InitializeComponent();
    }

    /// <summary>
    /// The property is write-only; it sets the animation source directly and keeps no copy.
    /// </summary>
    public LottieAnimationSource AnimationSource
    {
        set => AnimationView.Source = value;
    }

    /// <summary>
    /// Callback shaped for a bindable property change. The value is cast with as, so any value that
    /// is not a LottieAnimationSource clears the source.
    /// </summary>
    private static void AnimationSourceChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
        if (bindable is DXHeroView view)
        {
            view.AnimationView.Source = newvalue as LottieAnimationSource;
        }
    }
}
