/*
 * Explore tile with a logo animation. OnAppeared stops any running center animation and copies the
 * current size into the size requests. It then loads both animations in order and starts only the
 * center one, without waiting for it.
 */
using System;
using System.Threading.Tasks;
using Microsoft.Maui;
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Forms.DX.ExplorePF.ViewModels.Ancillary;
using LORVINOR.UI;

namespace LORVINOR.Forms.DX.ExplorePF.Views;

public partial class DXExplorePFItemWithLogoView : DXExplorePFItemBaseView
{
    public DXExplorePFItemWithLogoView()
    {
        InitializeComponent();
    }

    public override void OnAppeared()
    {
        if (CenterAnimation.IsPlaying)
        {
            CenterAnimation.AbortAnimation();
        }

        // The current rendered size becomes the requested size before the new animation is loaded.
        CenterAnimation.WidthRequest = CenterAnimation.Width;
        CenterAnimation.HeightRequest = CenterAnimation.Height;

        async Task LoadAndPlayAnimation()
        {
            await CenterAnimation.LoadFromAppThemeAsync(Animation.PopUpOvalSpaghetti, true);
            await FingerAnimation.LoadFromAppThemeAsync(Animation.PopUpOvalSpaghettiFinger, false);

            // Both play counters are set to 1, but only the center animation is started here.
            CenterAnimation.AnimationPlayCounter = 1;
            FingerAnimation.AnimationPlayCounter = 1;

            CenterAnimation.Play(loop: 0);
        }

        // OnAppeared returns before loading finishes, and exceptions from this task are not
        // observed here.
        _ = LoadAndPlayAnimation();
    }

    private static void SetPadding(DXExplorePFItemWithLogoViewModel theVm, Thickness theValue)
    {
        theVm.Padding = theValue;
    }
}
