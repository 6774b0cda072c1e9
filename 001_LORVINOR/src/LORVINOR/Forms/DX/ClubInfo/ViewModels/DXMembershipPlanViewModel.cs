/*
 * Holds the display state of one membership offer card: fee, startup and annual fee texts with
 * their old values for comparison, commitment, fine print, promo images and highlight flags, each
 * raised through SetProperty so bound views refresh. The Models property turns the stored benefit
 * list into what the card shows. When FreeMonthPlanInfo is set, Models filters, sorts and
 * truncates the list and inserts extra line items, and the FreeMonthPlanInfo setter raises a
 * Models change so the view re-reads it.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.ComponentModel;
using MarketingCloudSDK;
using LORVINOR.Core;
using LORVINOR.Forms.DX.Upgrade.Models;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Utilities;
using BradeNor;
using BradeNor.Extensions;
using BradeNor.Services;
using Task = System.Threading.Tasks.Task;

namespace LORVINOR.Forms.DX.ClubInfo.ViewModels;

public partial class DXMembershipPlanViewModel : ViewModelBase
{
	private readonly IAmenitiesService _amenitiesService;

	private readonly IPFX _pfxServices;

	private readonly IFeatureAvailability _featureAvailability;

	private readonly IDialogService _dialogService;

	private FormattedString _formattedPlanName;

	private string _offerTitle;

	private bool _isBestValue;

	private string _feeText;

	private string _oldFeeText;

	private string _feeDescriptor;

	private string _expirationDate;

	private DigitalExperience? _membership;

	private BffMultipleOffer _offer;

	private string _startupFee;

	private string _oldStartupFee;

	private string _annualFee;

	private string _oldAnnualFee;

	private string _commitment;

	private string _finePrint;

	private bool _startupFeeHighlighted;

	private bool _annualFeeHighlighted;

	private string _membershipDescription;

	private bool _isSpecialDeal;

	private BffExtendedClub _club;

	private int _itemIndex;

	private readonly IDeviceService _deviceService;

	private readonly IAppConfiguration _appConfiguration;

	private readonly Func<BffMultipleOffer, bool> _showBCUpsell;

	private readonly Func<BffMultipleOffer, bool, Task> _openWebJoinFlow;

	private string _promoMarkerText;

	private ImageSource _promoImage;

	private ImageSource _promoCampaignImage;

	private readonly double _fee;

	private bool _isProcessing;

	private readonly bool _isBlackCard;

	private readonly bool _isPromoOffer;

	private readonly bool _isPrepaid;

	private readonly OfferHeaderLabel? _label;

	private readonly bool _isMandatory;

	private FreeMonthPlanInfo _freeMonthPlanInfo;

	/// <summary>
	/// Raw benefit list behind Models; reading Models may return a filtered copy of it instead.
	/// </summary>
	private SmartObservableCollection<BenefitModel> _models;

	public BffMultipleOffer Source => _offer;

	public string TrackingName { get; set; }

	public string PromoMarkerText => _promoMarkerText;

	public ImageSource PromoImage
	{
		get
		{
			return _promoImage;
		}
		set
		{
			SetProperty(ref _promoImage, value, "PromoImage");
		}
	}

	public ImageSource PromoCampaignImage
	{
		get
		{
			return _promoCampaignImage;
		}
		set
		{
			SetProperty(ref _promoCampaignImage, value, "PromoCampaignImage");
		}
	}

	public bool CommitmentHighlighted { get; }

	public bool StartupFeeHighlighted
	{
		get
		{
			return _startupFeeHighlighted;
		}
		set
		{
			SetProperty(ref _startupFeeHighlighted, value, "StartupFeeHighlighted");
		}
	}

	public bool AnnualFeeHighlighted
	{
		get
		{
			return _annualFeeHighlighted;
		}
		set
		{
			SetProperty(ref _annualFeeHighlighted, value, "AnnualFeeHighlighted");
		}
	}

	public bool IsBlackCard { get; }

	public bool IsSpecialDeal
	{
		get
		{
			return _isSpecialDeal;
		}
		set
		{
			SetProperty(ref _isSpecialDeal, value, "IsSpecialDeal");
		}
	}

	public string MembershipDescription
	{
		set
		{
			SetProperty(ref _membershipDescription, value, "MembershipDescription");
		}
	}

	public FormattedString FormattedPlanName
	{
		set
		{
			SetProperty(ref _formattedPlanName, value, "FormattedPlanName");
		}
	}

	public string OfferTitle
	{
		get => _offerTitle;
		set
		{
			SetProperty(ref _offerTitle, value, "OfferTitle");
		}
	}

	public bool IsBestValue
	{
		get
		{
			return _isBestValue;
		}
		set
		{
			SetProperty(ref _isBestValue, value, "IsBestValue");
		}
	}

	public double Fee { get; }

	public string FeeText
	{
		get => _feeText;
		set
		{
			SetProperty(ref _feeText, value, "FeeText");
		}
	}

	public string OldFeeText
	{
		set
		{
			SetProperty(ref _oldFeeText, value, "OldFeeText");
		}
	}

	public string FeeDescriptor
	{
		set
		{
			SetProperty(ref _feeDescriptor, value, "FeeDescriptor");
		}
	}

	public bool IsFirstItem { get; set; }

	public string ExpirationDate
	{
		get
		{
			return _expirationDate;
		}
		set
		{
			SetProperty(ref _expirationDate, value, "ExpirationDate");
		}
	}

	public bool IsExpirationDateVisible { get; }

	public DigitalExperience? Membership
	{
		set
		{
			SetProperty(ref _membership, value, "Membership");
		}
	}

	public string StartupFee
	{
		get => _startupFee;
		set
		{
			SetProperty(ref _startupFee, value, "StartupFee");
		}
	}

	public string OldStartupFee
	{
		set
		{
			SetProperty(ref _oldStartupFee, value, "OldStartupFee");
		}
	}

	public string AnnualFee
	{
		get => _annualFee;
		set
		{
			SetProperty(ref _annualFee, value, "AnnualFee");
		}
	}

	public string OldAnnualFee
	{
		set
		{
			SetProperty(ref _oldAnnualFee, value, "OldAnnualFee");
		}
	}

	public string Commitment
	{
		get => _commitment;
		set
		{
			SetProperty(ref _commitment, value, "Commitment");
		}
	}

	public string FinePrint
	{
		set
		{
			SetProperty(ref _finePrint, value, "FinePrint");
		}
	}

	public bool IsPromoOffer { get; init; }

	public bool IsMandatory => _isMandatory;

	public OfferHeaderLabel? Label => _label;

	public bool IsPrepaid { get; }

	public int ItemIndex
	{
		set
		{
			SetProperty(ref _itemIndex, value, "ItemIndex");
		}
	}

	public FreeMonthPlanInfo FreeMonthPlanInfo
	{
		get
		{
			return _freeMonthPlanInfo;
		}
		private set
		{
			// Models is computed from this value, so a change here must also notify Models;
			// without that the card would keep showing the unfiltered benefit list.
			if (SetProperty(ref _freeMonthPlanInfo, value, "FreeMonthPlanInfo"))
			{
				OnPropertyChanged("Models");
			}
		}
	}

	public SmartObservableCollection<BenefitModel> Models
	{
		get
		{
			// Logging only: when any benefit is null or not limited access, the names of benefits
			// without limited access are logged with the offer name, id and header label. The
			// returned list is not changed here.
			if (_models.Any(delegate (BenefitModel i)
				{
					BffSingleBenefit? benefit = i.Benefit;
					return (benefit == null || !benefit.LimitedAccess) ? true : false;
				}))
			{
				IEnumerable<string> values = from i in _models
					where !i.Benefit.LimitedAccess
					select i.Benefit into i
					select i.Name;
				object preProc = _label;
				Log.Info(string.Format("mWave - Upgrade plan card for offer {0} ({1}) is being shown to high-level member group for benefits: {2} - header label: {3}", Source?.OfferName, Source?.Id, string.Join(", ", values), preProc));
			}
			// Without free-month info the stored collection is returned as is, including
			// limited-access benefits and every Sort value.
			if (_freeMonthPlanInfo == null)
			{
				return _models;
			}
			// A new collection is built on every read, so each Models get hands the view a fresh
			// instance and the stored _models is never altered.
			SmartObservableCollection<BenefitModel> smartObservableCollection = new SmartObservableCollection<BenefitModel>();
			// Sorting first turns the break below into a cut-off: with Sort values 3, 12, 7 the
			// loop sees 3, 7, 12, keeps 3 and 7, and stops at 12.
			foreach (BenefitModel item in _models.OrderBy((BenefitModel v) => v.Sort))
			{
				BffSingleBenefit benefit = item.Benefit;
				// Limited-access benefits are skipped but do not end the loop.
				if (benefit != null && benefit.LimitedAccess)
				{
					continue;
				}
				// Benefits with Sort above 10 are dropped, and since the order is ascending, every
				// later item would be dropped too.
				if (item.Sort > 10)
				{
					break;
				}
				smartObservableCollection.Add(item);
				// Extra text lines go right after the benefit they describe, and only when the
				// free-month info asks for financing detail; they are built from text with a null
				// second argument.
				if (item.Benefit.Id == PFParqID.BlackCardFinancing && _freeMonthPlanInfo.IncludesFinancingDetail)
				{
					smartObservableCollection.Add(new BenefitModel("Includes financing", null));
				}
				if (item.Benefit.Id == PFParqID.InHomeStudio && _freeMonthPlanInfo.IncludesFinancingDetail)
				{
					smartObservableCollection.Add(new BenefitModel("Zero interest financing", null));
				}
				// The home trial line is matched either by id or by its exact display name, and
				// its text comes from the free-month info.
				if (item.Benefit.Id == PFParqID.HomeTrial || item.Benefit.Name == "Progress Life, Free for 30 Days")
				{
					// Offers that are not Black Card get the equipment suffix, so a text "Try
					// free" becomes "Try free (equipment not included)".
					string suffix = ((!IsBlackCard) ? " (equipment not included)" : "");
					smartObservableCollection.Add(new BenefitModel(_freeMonthPlanInfo.HomeTrialLineItemText + suffix, null));
				}
			}
			return smartObservableCollection;
		}
		set
		{
			// Setting the raw list raises Models, and the getter then applies the filtering above
			// to it.
			SetProperty(ref _models, value, "Models");
		}
	}

	public ICommand LearnMoreCommand { get; }

	public ICommand JoinLinkCommand { get; }
}
