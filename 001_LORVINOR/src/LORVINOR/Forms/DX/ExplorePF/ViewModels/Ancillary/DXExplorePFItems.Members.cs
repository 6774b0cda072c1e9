using Microsoft.Extensions.DependencyInjection;
using FFImageLoading.Maui;
using LORVINOR.Core;

namespace LORVINOR.Forms.DX.ExplorePF.ViewModels.Ancillary;

public abstract partial class DXExplorePFBaseItemViewModel
{
    /// <summary>
    /// Closing any item closes the explore page.
    /// </summary>
    protected DXExplorePFBaseItemViewModel()
    {
        CloseCommand = new Command(async () => await Shell.Current.Navigation.PopAsync());
    }

    /// <summary>
    /// The width the item's view asks for.
    /// </summary>
    public double Width { get; set; }

    public Thickness Padding { get; set; }
}

public partial class DXExplorePFItemWithLogoViewModel
{
    public DXExplorePFItemWithLogoViewModel(ImageSource backgroundImageSource, ImageSource placeholder, string logoAnimationSource,
        bool showScrollAnimation, SvgImageSource svgIcon)
    {
        _backgroundImageSource = backgroundImageSource;
        _placeholder = placeholder;
        _logoAnimationSource = logoAnimationSource;
        _showScrollAnimation = showScrollAnimation;
        _svgIcon = svgIcon;
    }
}

public partial class DXExplorePFItemWithDescriptionViewModel
{
    /// <summary>
    /// The image is as high as the item is wide; the brush starts a third of its height above the image's bottom.
    /// </summary>
    public const double ImageToSizeRelation = 1;
    public const double BackgroundBrushAndImageYRelation = -1d / 3;

    public DXExplorePFItemWithDescriptionViewModel(ImageSource backgroundImageSource, ImageSource placeholder, string description)
    {
        _backgroundImageSource = backgroundImageSource;
        _placeholder = placeholder;
        _description = description;
    }
}

public partial class DXExplorePFJoinTodayItemViewModel
{
    /// <summary>
    /// Joining starts with finding a club; a second tap while it opens is ignored. Returning to home closes
    /// the explore page.
    /// </summary>
    public DXExplorePFJoinTodayItemViewModel(ImageSource backgroundImageSource, ImageSource placeholder, IAuthService authService,
        IFeatureAvailability featureAvailability, IOnboardRouter onboardRouter)
    {
        _backgroundImageSource = backgroundImageSource;
        _placeholder = placeholder;
        _authService = authService;
        _featureAvailability = featureAvailability;
        _onboardRouter = onboardRouter;
        JoinCommand = new Command(async () =>
        {
            if (_isJoinHandling)
                return;
            IsJoinHandling = true;
            await _onboardRouter.StartFindAClub(MauiProgram.Services.GetRequiredService<INavigationService>(),
                MauiProgram.Services.GetRequiredService<IUserManager>());
            IsJoinHandling = false;
        });
        ReturnToHomeCommand = new Command(async () => await Shell.Current.Navigation.PopToRootAsync());
    }

    public bool ShowIsWorthBottomSection { get; set; }
}
