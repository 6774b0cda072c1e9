/*
 * Explore item with a background image, a placeholder, a logo animation source, an SVG icon and a
 * scroll animation flag; each comes from a read-only field through a getter-only property.
 */
using FFImageLoading.Maui;

namespace LORVINOR.Forms.DX.ExplorePF.ViewModels.Ancillary;

public partial class DXExplorePFItemWithLogoViewModel : DXExplorePFBaseItemViewModel
{
	private readonly ImageSource? _backgroundImageSource;
	private readonly ImageSource? _placeholder;
	private readonly string? _logoAnimationSource;
	private readonly bool _showScrollAnimation;
	private readonly SvgImageSource? _svgIcon;

	public ImageSource? BackgroundImage => _backgroundImageSource;
	public ImageSource? Placeholder => _placeholder;
	public string? LogoAnimationSource => _logoAnimationSource;
	public bool ShowScrollAnimation => _showScrollAnimation;
	public SvgImageSource? SvgIcon => _svgIcon;
}
