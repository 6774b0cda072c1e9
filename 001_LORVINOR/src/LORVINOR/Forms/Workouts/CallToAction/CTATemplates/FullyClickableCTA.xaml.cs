/*
 * Call-to-action template built on CMSCachedImage; its constructor only loads its XAML.
 */
namespace LORVINOR.Forms.Workouts.CallToAction.CTATemplates;

public partial class FullyClickableCTA : CMSCachedImage
{
    public FullyClickableCTA()
    {
        InitializeComponent();
    }
}
