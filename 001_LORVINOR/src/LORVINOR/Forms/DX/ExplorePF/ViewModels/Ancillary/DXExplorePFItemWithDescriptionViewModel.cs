/*
 * Explore item with a background image, a placeholder image and a description; all three are
 * nullable and read-only behind getter-only properties.
 */
using FFImageLoading.Maui;

namespace LORVINOR.Forms.DX.ExplorePF.ViewModels.Ancillary;

public partial class DXExplorePFItemWithDescriptionViewModel : DXExplorePFBaseItemViewModel
{
	private readonly ImageSource? _backgroundImageSource;
	private readonly ImageSource? _placeholder;
	private readonly string? _description;

	public ImageSource? BackgroundImage => _backgroundImageSource;
	public ImageSource? Placeholder => _placeholder;
	public string? Description => _description;
}
