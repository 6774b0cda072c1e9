/*
 * Holds one tab of an activity dashboard: the tab's header item, its start date, its summary tiles
 * and a load state. The constructor fixes the tab identity, title and start date, and nothing
 * outside the class can change them afterwards. When an activity summary response arrives,
 * ActivitySummaryFetchCompleted turns the period totals into new calories, activities and
 * average-minutes tiles, then sets ViewState. The tile properties and ViewState raise change
 * notifications through the shared NotifyPropertyChanged base, so bound views pick up each
 * replacement.
 */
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
using BradeNor.Resources;

namespace BradeNor.DX.Activity.ViewModels;

using LORVINOR.Models;

public partial class ActivityDashboardModel : LORVINOR.Forms.DX.NotifyPropertyChanged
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
	/// The header title is used twice: it is kept as HeaderTitle and copied into the new tab item's
	/// Text. Because isActive defaults to false, a tab starts marked active only when true is
	/// passed.
	/// </summary>
	public ActivityDashboardModel(
		MyActivityDashboardViewModel.MyActivitiesTab tab,
		string                     headerTitle,
		DateTime                   startDate,
		bool                       isActive = false)
	{
		Tab = tab;
		HeaderTitle = headerTitle;
		StartDate = startDate;
		TabControl = new ActivityDashboardTabItem { Text = headerTitle, IsActive = isActive };
	}

	#endregion

	#region Public properties

	public MyActivityDashboardViewModel.MyActivitiesTab Tab
	{
		get => _tab;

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
		get => _checkInsCount;
		set
		{
			_checkInsCount = value;
			OnPropertyChanged();
		}
	}

	public ActivityTileModel Calories
	{
		get => _caloriesCount;
		set
		{
			_caloriesCount = value;
			OnPropertyChanged();
		}
	}

	public ActivityTileModel Activities
	{
		get => _activitiesCount;
		set
		{
			_activitiesCount = value;
			OnPropertyChanged();
		}
	}

	public ActivityTileModel AvgMinutes
	{
		get => _minutesCount;
		set
		{
			_minutesCount = value;
			OnPropertyChanged();
		}
	}

	public bool ShowCheckins
	{
		get
		{
			
			// Returns false in every case, whatever CheckIns holds.
			return false;
		}
	}

	public ContentViewState ViewState
	{
		get => _viewState;
		set
		{
			_viewState = value;
			OnPropertyChanged();
		}
	}

	#endregion

	#region Private methods

	private void CheckInsHistoryFetchCompleted(PFXServicesResponse<CheckInsHistory> checkIns)
	{

	}

	private void ActivitySummaryFetchCompleted(PFXServicesResponse<ActivitySummary> activitySummary)
	{
		// A failed response, or one whose Result has no period, leaves the tiles as they were and
		// switches the view to the error state.
		if (!activitySummary.Ok || activitySummary.Result.period is not { } period)
		{
			ViewState = ContentViewState.Error;
			return;
		}

		var workouts = (int)(period.workouts ?? 0);
		Calories = new ActivityTileModel { CountValue = (int)(period.calories ?? 0), Title = Strings.CaloriesBurnedText };
		Activities = new ActivityTileModel { CountValue = workouts, Title = Strings.Activities };
		// This is average minutes per workout, truncated to an int: 130 minutes over 4 workouts
		// gives 32, and zero workouts gives 0 rather than a division by zero.
		AvgMinutes = new ActivityTileModel { CountValue = workouts == 0 ? 0 : (int)((period.minutes ?? 0) / workouts), Title = Strings.WorkoutMinutesText };
		// ViewState is set after the three tiles, so by the time it reports Default every tile is
		// already assigned.
		ViewState = ContentViewState.Default;
	}

	#endregion
}

/// <summary>
/// Header entry for one dashboard tab, holding its label text and whether it is the active tab;
/// IsActive announces its changes through OnPropertyChanged.
/// </summary>
public class ActivityDashboardTabItem : LORVINOR.Forms.DX.NotifyPropertyChanged
{
	private string _text;
	private bool   _isActive;

	public string Text
	{
		get => _text;
		set
		{
			_text = value;
		}
	}

	public bool IsActive
	{
		get => _isActive;
		set
		{
			_isActive = value;
			OnPropertyChanged();
		}
	}
}

/// <summary>
/// One numeric tile, a count with its title. ActivitySummaryFetchCompleted builds each tile whole
/// and swaps it in through the dashboard's tile setters rather than editing an existing one.
/// </summary>
public class ActivityTileModel : LORVINOR.Forms.DX.NotifyPropertyChanged
{
	#region Private instance members

	private int    _countValue;
	private string _title;
	private ImageSource _icon;

	#endregion

	#region Public properties

	public int CountValue
	{
		get => _countValue;
		set
		{
			_countValue = value;
		}
	}

	/// <summary>
	/// This is a get-only property with no initializer, so it stays false.
	/// </summary>
	public bool IsActive { get; }

	public string Title
	{
		get => _title;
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

	public Color IconColor
	{
		set
		{
		}
	}

	#endregion
}
