using System.Globalization;
using System.Windows.Input;
using LORVINOR.Forms.DX.Upgrade.Models;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Utilities;
using Task = System.Threading.Tasks.Task;

namespace LORVINOR.Forms.DX.ClubInfo.ViewModels;

/// <summary>
/// A plan card, built from the offer the backend sells; the rows of the plans list (header, offers,
/// comparison, questions) are plan view models too, each holding the cards it shows.
/// </summary>
public partial class DXMembershipPlanViewModel
{
	protected DXMembershipPlanViewModel()
	{
		_models = [];
	}

	protected DXMembershipPlanViewModel(BffMultipleOffer offer, Func<BffMultipleOffer, bool, Task> openWebJoinFlow) : this()
	{
		_offer = offer;
		_openWebJoinFlow = openWebJoinFlow;
		_label = offer.Label;
		IsBlackCard = _isBlackCard = offer.DIGITALEXPERIENCE == DigitalExperience.BLACK;
		Fee = _fee = (double)offer.MonthlyFee;
		TrackingName = offer.OfferName;
		OfferTitle = offer.OfferName;
		FeeText = offer.MonthlyFee.ToString("C", CultureInfo.GetCultureInfo("en-US"));
		StartupFee = offer.StartupFee.ToString("C", CultureInfo.GetCultureInfo("en-US"));
		AnnualFee = offer.AnnualFee.ToString("C", CultureInfo.GetCultureInfo("en-US"));
		Commitment = offer.Commitment;
		IsBestValue = offer.Label == OfferHeaderLabel.BESTVALUE;
		Membership = offer.DIGITALEXPERIENCE;
		Models = new SmartObservableCollection<BenefitModel>(offer.Benefits.OrderBy(b => b.Sort).Select(b => new BenefitModel(b.Name, null, b.Code) { Benefit = b, Sort = b.Sort }));
		JoinLinkCommand = new Command(() => _openWebJoinFlow?.Invoke(_offer, IsPromoOffer));
	}

	/// <summary>
	/// The plan cards this row shows: an offer row shows itself.
	/// </summary>
	public virtual IEnumerable<DXMembershipPlanViewModel> PlanViewModels => _offer is null ? [] : [this];

	/// <summary>
	/// The plan's benefits, as the comparison reads them.
	/// </summary>
	public List<BenefitModel> Amenities => _models.ToList();

	/// <summary>
	/// Whether the plan's health coaching is given by the club's own staff.
	/// </summary>
	public bool IsEmployedSlc { get; init; }

	public ICommand CancelPlanWithSingleItemCommand { get; set; }
}

/// <summary>
/// A plan card that the member may take back out of a list of chosen plans.
/// </summary>
public abstract class MembershipPlanViewModelBase : DXMembershipPlanViewModel
{
	public ICommand CancelPlanCommand { get; init; }
}
