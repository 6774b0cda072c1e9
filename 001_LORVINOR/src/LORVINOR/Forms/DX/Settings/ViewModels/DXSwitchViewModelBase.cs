/*
 * Abstract base for the view model of one switch row. Subclasses supply the name, availability and
 * automation id. Appearing and disappearing pass straight to the base page lifecycle hooks.
 */
using LORVINOR.Core;

namespace LORVINOR.Forms.DX.Settings.ViewModels;

public abstract partial class DXSwitchViewModelBase : ViewModelBase
{
    public abstract string Name { get; }
    public abstract bool IsAvailable { get; set; }
    public virtual string Hint { get; }
    public virtual bool IsIntegrationEnabled { get; }
    public abstract string AutomationId { get; }

    public override void PageAppearing() => BasePageAppearing();

    public virtual void OnDisappearing() => BasePageDisappearing();
}
