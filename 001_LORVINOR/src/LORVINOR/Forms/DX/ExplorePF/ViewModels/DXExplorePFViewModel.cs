/*
 * Backs the explore page. Items hands out the view model's own list instance, so callers that
 * change it change this list. ItemAppearedCommand goes with the PanCardView item-appeared event
 * args held in _itemAppearedArgs.
 */
using System.Threading;
using System.Windows.Input;
using PanCardView.EventArgs;
using LORVINOR.Core;
using LORVINOR.Forms.DX.ExplorePF.ViewModels.Ancillary;
using BradeNor;

namespace LORVINOR.Forms.DX.ExplorePF.ViewModels;

public partial class DXExplorePFViewModel : ViewModelBase
{
	private readonly ILocalizationResourceManager _localizationResourceManager;
	private readonly IOnboardRouter _onboardRouter;

	private ItemAppearedEventArgs? _itemAppearedArgs;
	private readonly Lock _lock = new();
	private readonly List<DXExplorePFBaseItemViewModel> _items = [];

	public List<DXExplorePFBaseItemViewModel> Items => _items;
	public ICommand ItemAppearedCommand { get; }

	private void OnItemAppearedHandler(ItemAppearedEventArgs args)
	{
	}
}
