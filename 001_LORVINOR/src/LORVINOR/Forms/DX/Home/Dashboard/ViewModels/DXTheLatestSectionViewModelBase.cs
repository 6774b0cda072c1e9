/*
 * Abstract base for a home section built on one observable list of call-to-action templates that
 * is never replaced; IsVisible is true whenever the list holds any item, and subclasses supply
 * Init.
 */
using MPowerKit.Lottie;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Utilities;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

public abstract partial class DXTheLatestSectionViewModelBase : ViewModelBase, IHomeSection
{
    private readonly SmartObservableCollection<DXCallToActionTemplateViewModel> _cTATemplates = new SmartObservableCollection<DXCallToActionTemplateViewModel>();

    protected abstract void Init();

    public override string TrackingScreenName => _trackingScreenName;

    public SmartObservableCollection<DXCallToActionTemplateViewModel> CTATemplates => _cTATemplates;

    public bool IsVisible => _cTATemplates.Any();
    
    public virtual void RefreshData()
    {
    }
}
