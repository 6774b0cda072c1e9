/*
 * Creates the search page with its view model bound and the page's handler subscribed to the view
 * model's property changes, so callers get a ready page from one call.
 */
using LORVINOR.Forms.DX.Perks.ViewModels;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Models.Perks;

namespace LORVINOR.Forms.DX.Perks.Views.Search;

public partial class PerksSearchPage
{
    public static PerksSearchPage Create(List<OrderedPerk> perks, List<BffPerkCategory> categories)
    {
        var viewModel = new PerksSearchViewModel(perks, categories);
        var page = new PerksSearchPage { BindingContext = viewModel };
        viewModel.PropertyChanged += page.ViewModelOnPropertyChanged;
        return page;
    }
}
