/*
 * Holds the data templates for the dashboard sections, for example membership plans, benefits,
 * tutorials, workouts and day pass. Each template is kept in a private field and can only be set
 * from outside through a write-only property. The selector itself uses the fields when it picks a
 * template. Because nothing outside can read the properties back, they can be assigned, for
 * example as attributes in XAML, but never inspected by other code.
 */
using Microsoft.Maui.Controls;

namespace LORVINOR.Forms.DX.Home.Dashboard.Views;

public partial class DXDashboardSectionSelector : DataTemplateSelector
{
    /// <summary>
    /// Stays null until its property is assigned. Any section whose template was never set has no
    /// view to show.
    /// </summary>
    private DataTemplate _dxMembershipPlansSectionView;
    private DataTemplate _dxBenefitsSectionView;
    private DataTemplate _dxJustForYouSectionView;
    private DataTemplate _dxVirtualTourView;
    private DataTemplate _dXUnauthPerksSectionView;
    private DataTemplate _dxTutorialsSectionView;
    private DataTemplate _dxWorkoutsSectionView;
    private DataTemplate _dxWorkoutsTutorialsLockedView;
    private DataTemplate _dxTheLatestSectionView;
    private DataTemplate _dxDayPassSectionView;
    private DataTemplate _featurePerksSectionView;

    public DataTemplate DXMembershipPlansSectionView
    {
        set => _dxMembershipPlansSectionView = value;
    }

    public DataTemplate DXBenefitsSectionView
    {
        set => _dxBenefitsSectionView = value;
    }

    public DataTemplate DXJustForYouSectionView
    {
        set => _dxJustForYouSectionView = value;
    }

    public DataTemplate DXVirtualTourView
    {
        set => _dxVirtualTourView = value;
    }

    public DataTemplate DXUnauthPerksSectionView
    {
        set => _dXUnauthPerksSectionView = value;
    }

    public DataTemplate DXTutorialsSectionView
    {
        set => _dxTutorialsSectionView = value;
    }

    public DataTemplate DXWorkoutsSectionView
    {
        set => _dxWorkoutsSectionView = value;
    }

    /// <summary>
    /// This template has no paired section. It is set apart from the tutorials and workouts
    /// templates, so the locked state is shown by swapping the whole template rather than by
    /// changing content inside one.
    /// </summary>
    public DataTemplate DXWorkoutsTutorialsLockedView
    {
        set => _dxWorkoutsTutorialsLockedView = value;
    }

    public DataTemplate DXTheLatestSectionView
    {
        set => _dxTheLatestSectionView = value;
    }

    public DataTemplate DXDayPassSectionView
    {
        set => _dxDayPassSectionView = value;
    }
    
    public DataTemplate FeaturePerksSectionView
    {
        set => _featurePerksSectionView = value;
    }
}
