/*
 * Base for explore item view models: it has a close command, an OnAppeared hook subclasses may
 * override, and a stored appear callback.
 */
using System.Windows.Input;

namespace LORVINOR.Forms.DX.ExplorePF.ViewModels.Ancillary;

public abstract partial class DXExplorePFBaseItemViewModel : ViewModelBase
{
	private Action? _templatedViewOnAppeared;

	public ICommand CloseCommand { get; }

	public Thickness TopMargin
	{
		set { }
	}

	public virtual void OnAppeared()
	{
	}

	public Action OnTemplatedViewAppeared
	{
		set => _templatedViewOnAppeared = value;
	}
}
