using System;
using System.ComponentModel.DataAnnotations;
using System.Diagnostics;
using Newtonsoft.Json;

using LORVINOR.Core;
using LORVINOR.Core.Constants;
using LORVINOR.Core.Extensions;
using LORVINOR.Core.Services;
using LORVINOR.Forms;
using LORVINOR.Forms.DX.ActivityHistory;
using LORVINOR.Forms.Services;
using LORVINOR.Core.PFXModels.Models.DTO.PFX.MobileService;
using BradeNor.Resources;
using LORVINOR.Core.PFXModels.Constants;

namespace BradeNor.DX.Activity.ViewModels;

using LORVINOR.MobileApp.Constants;
using LORVINOR.Models;
using LORVINOR.Framework.Mobile.UI.HybridScreenLayout.Sections;
using static LORVINOR.Forms.DX.Utils.ContentViewHelper;
using LORVINOR.Framework.Contracts.Services;

/// <summary>
/// State for one dashboard tab: header, period start, four count tiles and the load state.
/// </summary>
public class ActivityDashboardModel : LORVINOR.Forms.DX.NotifyPropertyChanged
{
	#region Private instance members

	private IPFX      _pfxService;
	private IUserManager _userManager;
	private ContentViewState _viewState;

	private MyActivityDashboardViewModel.MyActivitiesTab _tab;
	private ActivityDashboardTabItem      _tabControl;
	private string                    _headerTitle;
	private DateTime                  _startDate;
	private ActivityTileModel            _checkInsCount;
	private ActivityTileModel            _caloriesCount;
	private ActivityTileModel            _activitiesCount;
	private ActivityTileModel            _minutesCount;

	#endregion

	#region Construction and destruction

	/// <summary>
	/// isActive defaults to false, so only a tab created with true starts selected.
	/// </summary>
	public ActivityDashboardModel(
		MyActivityDashboardViewModel.MyActivitiesTab tab,
		string                     headerTitle,
		DateTime                   startDate,
		bool                       isActive = false)
	{
	}

	#endregion

	#region Public properties

	public MyActivityDashboardViewModel.MyActivitiesTab Tab
	{
		get => _tab;

		// Setters are private, so tab identity, header and start date are fixed once constructed.
		private set
		{
			_tab = value;
		}
	}

	public ActivityDashboardTabItem TabControl
	{
		get => _tabControl;

		private set
		{
			_tabControl = value;
		}
	}

	public string HeaderTitle
	{
		get => _headerTitle;

		private set
		{
			_headerTitle = value;
		}
	}

	public DateTime StartDate
	{
		get => _startDate;

		private set
		{
			_startDate = value;
		}
	}

	public ActivityTileModel CheckIns
	{
		set
		{
			_checkInsCount = value;
		}
	}

	public ActivityTileModel Calories
	{
		set
		{
			_caloriesCount = value;
		}
	}

	public ActivityTileModel Activities
	{
		set
		{
			_activitiesCount = value;
		}
	}

	public ActivityTileModel AvgMinutes
	{
		set
		{
			_minutesCount = value;
		}
	}

	/// <summary>
	/// Read-only and fixed at false here, so the check-ins tile is never shown through this
	/// property.
	/// </summary>
	public bool ShowCheckins
	{
		get
		{
			
			return false;
		}
	}

	public ContentViewState ViewState
	{
		set
		{
			_viewState = value;
		}
	}

	#endregion

	#region Private methods

	/// <summary>
	/// Two fetches complete separately: check-in history fills the check-ins tile, and the activity
	/// summary fills the others.
	/// </summary>
	private void CheckInsHistoryFetchCompleted(PFXServicesResponse<CheckInsHistory> checkIns)
	{

	}

	private void ActivitySummaryFetchCompleted(PFXServicesResponse<ActivitySummary> activitySummary)
	{

	}

	#endregion
}

public class ActivityDashboardTabItem : LORVINOR.Forms.DX.NotifyPropertyChanged
{
	private string _text;
	private bool   _isActive;

	public string Text
	{
		set
		{
			_text = value;
		}
	}

	public bool IsActive
	{
		set
		{
			_isActive = value;
		}
	}
}

/// <summary>
/// One dashboard tile: a count with its title and icon.
/// </summary>
public class ActivityTileModel : LORVINOR.Forms.DX.NotifyPropertyChanged
{
	#region Private instance members

	/// <summary>
	/// An int, so a fractional value such as average minutes must be rounded or truncated before it
	/// is stored.
	/// </summary>
	private int    _countValue;
	private string _title;
	private ImageSource _icon;

	#endregion

	#region Public properties

	public int CountValue
	{
		set
		{
			_countValue = value;
		}
	}

	public bool IsActive { get; }

	public string Title
	{
		set
		{
			_title = value;
		}
	}

	public ImageSource Icon
	{
		set
		{
			_icon = value;
		}
	}

	/// <summary>
	/// The setter stores nothing, so assigning a colour has no effect.
	/// </summary>
	public Color IconColor
	{
		set
		{
		}
	}

	#endregion
}
