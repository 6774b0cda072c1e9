using System.Runtime.InteropServices;
using BradeNor.CustomControls;
using LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.ViewModels;

namespace LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.Views;

/// <summary>
/// The layout a height or weight page gives: its root, the top area over the scrolled content, and the
/// view that takes the pointer over the entry.
/// </summary>
public abstract partial class DXHeightWeightBasePage
{
    /// <summary>
    /// The key the device keeps whether the health app's tooltip was shown under.
    /// </summary>
    protected string AppleHealthTooltipShownKey { get; }

    protected DXHeightWeightViewModelBase ViewModel => BindingContext as DXHeightWeightViewModelBase;

    protected abstract Layout RootLayout { get; }

    protected abstract Grid MainLayoutGrid { get; }

    protected abstract ScrollView MainScrollView { get; }

    protected abstract VisualElement PointerGestureRecognizer { get; }

    /// <summary>
    /// The keyboard's height while it shows, else zero.
    /// </summary>
    protected double KeyboardHeight { get; private set; }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        AttachHandlers();
        DependencyService.Get<IKeyboardListener>()?.AddListener(KeyboardChanged);
    }

    protected override void OnDisappearing()
    {
        DetachHandlers();
        DependencyService.Get<IKeyboardListener>()?.RemoveListener();
        base.OnDisappearing();
    }

    /// <summary>
    /// The health app's import changed what the device offers the card.
    /// </summary>
    void ImportFromAppleHealthExperienceOnPropertyChanged(object sender, EventArgs e) => ViewModel?.UpdateWearableEnabled();

    void KeyboardChanged(NFloat height)
    {
        KeyboardHeight = height;
        SetPadding(KeyboardHeight);
    }
}
