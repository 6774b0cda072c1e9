using CommunityToolkit.Mvvm.Messaging;
using LORVINOR.Forms.DX.CustomControls;
using LORVINOR.Forms.DX.Extensions.Resources.Styles;
using LORVINOR.Forms.DX.Perks.Messages;
using LORVINOR.Forms.DX.Perks.Models;
using LORVINOR.Forms.DX.Perks.ViewModels.Filters;
using LORVINOR.Forms.DX.Perks.Views.FilterAndSort.Sections;

namespace LORVINOR.Forms.DX.Perks.Views.FilterAndSort;
public partial class PerksFiltersPage : ContentPageBase
{
}
