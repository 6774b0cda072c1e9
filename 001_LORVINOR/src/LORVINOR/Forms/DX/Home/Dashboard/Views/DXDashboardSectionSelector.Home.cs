using LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

namespace LORVINOR.Forms.DX.Home.Dashboard.Views;

public partial class DXDashboardSectionSelector
{
    static readonly DataTemplate Empty = new(() => new ContentView());

    /// <summary>
    /// A call-to-action card of the dashboard: its title and its action's button.
    /// </summary>
    static readonly DataTemplate CallToActionCard = new(() =>
    {
        var title = new Label();
        title.SetBinding(Label.TextProperty, "Template.Title");
        var action = new Button();
        action.SetBinding(Button.TextProperty, "Template.ActionText");
        action.SetBinding(Button.CommandProperty, "Template.Action.ImageCommand");
        return new VerticalStackLayout { title, action };
    });

    /// <summary>
    /// Each section shows in its template; a section without one (of a part of the app not in it
    /// yet) shows nothing.
    /// </summary>
    protected override DataTemplate OnSelectTemplate(object item, BindableObject container) => item switch
    {
        DXBenefitsSectionViewModelBase => _dxBenefitsSectionView,
        DXTheLatestSectionViewModelBase => _dxTheLatestSectionView,
        DXTutorialsSectionViewModel => _dxTutorialsSectionView,
        DXWorkoutsSectionViewModelBase => _dxWorkoutsSectionView,
        DXWorkoutsTutorialsLockedViewModel => _dxWorkoutsTutorialsLockedView,
        DXVirtualTourViewModelBase => _dxVirtualTourView,
        DXJustForYouSectionViewModelBase => _dxJustForYouSectionView,
        DXMembershipPlansSectionViewModel => _dxMembershipPlansSectionView,
        FeaturedPerksSectionViewModel => _featurePerksSectionView,
        DXDayPassSectionViewModelBase => _dxDayPassSectionView,
        DXPerksSectionViewModelUnAuth => _dXUnauthPerksSectionView,
        DXCtaCardViewModel => CallToActionCard,
        _ => null
    } ?? Empty;
}
