/*
 * Holds the editable state of one tracked activity: its date, time, duration, calories, notes and
 * intensity, plus a State that decides whether the form is read-only, being created, edited or
 * uploading. Duration and calories live as validatable strings on the activity itself, so every
 * property exposing them reads through Activity, and InitTrackedActivity must set Activity first.
 * Change handlers compare current values with the _initial* snapshots to set DataChanged, which
 * together with State drives ToolbarSaveEnabled. UpdateStates turns validation results into entry
 * states for the two fields. The OnPropertyChanged override fans notifications out so derived
 * display strings refresh with their sources.
 */
using System;
using System.Windows.Input;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms;
using Microsoft.Maui.Controls;
using LORVINOR.Core;
using PF.Models;
using PF.Models.DTO.PFX.MobileService;
using System.ComponentModel;

namespace BradeNor.DX.Activity.ViewModels
{
	public partial class ActivityViewModel : ViewModelBase
	{
        #region Properties

        public ICommand MakeEditableCommand { get; private set; }
		public ICommand QuickAddCommand { get; private set; }
		public ICommand SaveCommand { get; private set; }
		public ICommand DeleteCommand { get; private set; }
		public ICommand CaloriesTextChangedCommand { get; private set; }
		public ICommand DurationTextChangedCommand { get; private set; }
		public ICommand DataChangedCommand { get; private set; }
		public ICommand DurationChangedCommand { get; private set; }
		public ICommand ToolbarSaveCommand { get; private set; }
		public ICommand ActionCommand { get; private set; }

		/// <summary>
		/// Upper bound passed to the duration validation rule: 100 × 1440 = 144,000, where 1440 is
		/// the number of minutes in a day.
		/// </summary>
		protected double DurationMaxValue => 100 * 1440;
		protected double CalorieMaxValue => 100000;

		/// <summary>
		/// Snapshots compared with the live values in CommonDataChangedHandler; any difference
		/// outside Normal state marks the data as changed.
		/// </summary>
		private string _initialDuration;
		private string _initialCalories;
		private string _initialNotes;
		private string _initialIntensity;
		private ActivityDataState _state;
		/// <summary>
		/// When true, EditEnabled is true even in Normal state, so the form counts as editable
		/// without a state change.
		/// </summary>
		private bool _suspendEdits;

		private Sport _sport;
		private readonly Action<int, string> _activitySaveCallback;

		private TrackedActivity _activity;
		private bool _activityExists;

		private string _activityName;

		private string _notes;
		private bool _editable;
		private bool _removable;
		private ObservableCollection<string> _intensities;
		private string _intensitySelected;
		private bool _intensityVisible;

		private ImageSource _activityIcon;
		private double _weightInKilosForCalories;
		/// <summary>
		/// Empty validation lists give null here, which the view can treat as no error.
		/// </summary>
		public string CaloriesError => ValidatableCalories.ValidationErrors.FirstOrDefault();
		public string DurationError => ValidatableDuration.ValidationErrors.FirstOrDefault();
		public EntryState CaloriesState
		{
			get => _caloriesState;
			set => SetProperty(ref _caloriesState, value);
		}

		public EntryState DurationState
		{
			get => _durationState;
			set => SetProperty(ref _durationState, value);
		}
		public int MaxNotesLength => 1024;
		public string Notes
		{
			get => _notes;
			set
			{
				if (SetProperty(ref _notes, value))
					OnPropertyChanged(nameof(DatePickerFormat));
			}
		}
		/// <summary>
		/// Notes stay visible while editing; in read-only mode they show only when non-empty.
		/// </summary>
		public bool IsNotesVisible => !IsReadOnly || !string.IsNullOrEmpty(Notes);
		public bool IntensityVisible
		{
			get => _intensityVisible;
			set => SetProperty(ref _intensityVisible, value);
		}
		public string IntensitySelected
		{
			get => _intensitySelected;
			set => SetProperty(ref _intensitySelected, value);
		}
		public ObservableCollection<string> Intensities
		{
			get => _intensities;
			set => SetProperty(ref _intensities, value);
		}
		public TrackedActivity Activity
		{
			get => _activity;
			set => SetProperty(ref _activity, value);
		}

		public DateTime Date
		{
			// Date and Time read and write straight through Activity, so Activity must be
			// non-null; raising Date or Time also refreshes the short date and time strings
			// through the override below.
			get => Activity.Date;
			set
			{
				Activity.Date = value;
				OnPropertyChanged();
			}
		}
		public TimeSpan Time
		{
			get => Activity.Time;
			set
			{
				Activity.Time = value;
				OnPropertyChanged();
			}
		}
		public string ActivityName
		{
			get => _activityName;
			set => SetProperty(ref _activityName, value);
		}
		public ValidatableObject<string> ValidatableDuration
		{
			// The ref argument requires ValidatableDuration to be a field on TrackedActivity, so
			// SetProperty replaces the activity's own validator and notifies for this property.
			get => Activity.ValidatableDuration;
			set => SetProperty(ref Activity.ValidatableDuration, value);
		}
		public ValidatableObject<string> ValidatableCalories
		{
			get => Activity.ValidatableCalories;
			set => SetProperty(ref Activity.ValidatableCalories, value);
		}

		public bool Editable
		{
			get => _editable;
			private set => SetProperty(ref _editable, value);
		}
		public bool Removable
		{
			get => _removable;
			private set => SetProperty(ref _removable, value);
		}
		protected override void OnPropertyChanged(string propertyName = null)
		{
			// Dependent names are raised before the changed name itself; none of them has a case
			// here, so the cascade stops after one level.
			switch (propertyName)
			{
				case nameof(IsReadOnly):
					OnPropertyChanged(nameof(IsNotesVisible));
					OnPropertyChanged(nameof(ShortCurrentCultureDate));
					OnPropertyChanged(nameof(ShortCurrentCultureTime));

					break;

				case nameof(Date):
				case nameof(Time):
					OnPropertyChanged(nameof(ShortCurrentCultureDate));
					OnPropertyChanged(nameof(ShortCurrentCultureTime));
					break;

				case nameof(Intensities):
					OnPropertyChanged(nameof(IntensityVisible));
					break;
			}

			base.OnPropertyChanged(propertyName);
		}

        public string DatePickerFormat => Activity.Date.ToLongDateWithDayOfWeek().FixNegativeYearFormat();
		public string ShortCurrentCultureDate => Activity.Date.ToShortDateString().FormatWithDay();
		public string ShortCurrentCultureTime => Activity.Time.ToShortTimeString();
		public bool QuickTrackVisible => ShowQuickActivityActions;
		public bool ToolbarEditVisible => State == ActivityDataState.Normal;
		/// <summary>
		/// In EditState with no changes this is false, while in EditStateCreate it is true even
		/// before anything is typed; uploading always disables it.
		/// </summary>
		public bool ToolbarSaveEnabled => EditEnabled && !IsUploading && (IsCreateState || DataChanged);
		public string CaloriesHintText => _caloriesHint.ToString();
		public string DurationPlaceholderText => AppConfiguration?.FormatLocalizationDataFromWeightService == true ? "Duration (mins)" : "Duration (hrs)";
		public ImageSource ActivityIcon
		{
			get => _activityIcon;
			set => SetProperty(ref _activityIcon, value);
		}
		/// <summary>
		/// Normal state is read-only unless SuspendEdits is set; every other state allows edits.
		/// </summary>
		public bool EditEnabled => State != ActivityDataState.Normal || SuspendEdits;
		public bool IsCreateState => State == ActivityDataState.EditStateCreate;
		public bool IsUploading => State == ActivityDataState.UploadingState;
		public bool IsReadOnly => !EditEnabled;
		public bool DataChanged
		{
			get => _dataChanged;
			set => SetProperty(ref _dataChanged, value);
		}

		public string ActionText => IsUploading ? AppResources.Saving : IsCreateState ? AppResources.SaveText : AppResources.Save;
		public ActivityDataState State
		{
			get => _state;
			set
			{
				// No equality check, so assigning the same state again still re-raises every
				// dependent notification; SuspendEdits relies on that.
				_state = value;

				Editable = _state.IsEditState();
				Removable = _state.DisplayDelete();

				OnPropertyChanged(nameof(IsReadOnly));
				OnPropertyChanged(nameof(ActionText));
				OnPropertyChanged(nameof(ToolbarEditVisible));
				OnPropertyChanged(nameof(ToolbarSaveEnabled));
			}
		}

		public bool SuspendEdits
		{
			get => _suspendEdits;
			set
			{
				// Reassigning State to itself re-runs the setter so IsReadOnly, ToolbarSaveEnabled
				// and the rest pick up the new EditEnabled.
				if (SetProperty(ref _suspendEdits, value))
					State = _state;
			}
		}

		/// <summary>
		/// Any source other than User counts as external, including sources with no entry in
		/// externalActivityImages.
		/// </summary>
		public bool IsExternalActivity => Activity.Source != EntrySource.User;
		#region Fields

		private bool _dataChanged;

		private int _caloriesHint;

		private EntryState _durationState;
		private EntryState _caloriesState;

		private readonly IPFX _pfxServices;
		private readonly IUserManager _userManager;
		private readonly IDialogService _dialogService;

		private readonly IAppConfiguration _appConfiguration;
		private readonly IActivityResourceService _activityResourceService;
		private readonly IKeyboardHelperService _keyboardHelperService;
		private readonly IPreviewModeService _previewModeService;
		/// <summary>
		/// The file names convert implicitly to ImageSource; the dictionary is static, so all
		/// instances share it.
		/// </summary>
		private static readonly Dictionary<WearableKey, ImageSource> externalActivityImages = new() {
			{ WearableKey.Peloton, "peloton_activity_icon.png" },
			{ WearableKey.Apple, "apple_activity_icon.png" },
			{ WearableKey.GoogleFit, "google_icon.png" },
			{ WearableKey.FreeFormActivity, "activity_icon.png" },
		};
		#endregion
		#endregion
		#region Methods

		/// <summary>
		/// A blank ActivityName falls back to the cycling text. Clearing CaloriesPerMinute makes
		/// CalculateCalories keep the stored Calories instead of computing them.
		/// </summary>
		private void InitNewSportActivity()
		{
			Activity.Source = EntrySource.User;
			// Get sport type, default to Cycling
			var activityName = !string.IsNullOrEmpty(ActivityName) ? ActivityName : Localization.CyclingText;

			// Set Activity Name
			Activity.Description = activityName;

			// Need to update for activity weight
			Activity.CaloriesPerMinute = null;

			OnPropertyChanged(nameof(IntensityVisible));
		}

		private void InitTrackedActivity(TrackedActivity activity)
		{
			// Activity is assigned first because the Date and Time setters write through it.
			Activity = activity;
			Date = activity.Date;
			Time = activity.Time;
			// A midnight time is treated as possibly missing. Example: Time 00:00, duration 30
			// minutes, now 14:10:00: the gap is 14h10m, which is at least 30 minutes, so Time
			// becomes 14:10:00. With a duration longer than the gap, midnight is kept unless the
			// end runs past TotalDayTimeSpan.
			if (DayTimeExtensions.DateTimeExtensions.IsMidnight(activity.Time))
			{
				// Get local time for midnight activity and guess the correct timestamp.
				var time = DateTime.Now;
				var tod = activity.Time;
				var localTod = new TimeSpan(time.Hour, time.Minute, time.Second);
				// If the current local time is itself midnight, the gap is zero, so only the
				// overnight check can move the time.
				var deltaSpan = DayTimeExtensions.DateTimeExtensions.IsMidnight(localTod)
					? TimeSpan.Zero
					: localTod.Add(TimeSpan.FromTicks(-tod.Ticks));

				var end = activity.Time.Add(TimeSpan.FromMinutes(activity.Duration));
				var endsBeforeNormal = Math.Abs(deltaSpan.Ticks) - TimeSpan.FromMinutes(activity.Duration).Ticks >= 0;
				var mayBeOvernight = end > DayTimeExtensions.DateTimeExtensions.TotalDayTimeSpan;
				if (endsBeforeNormal || mayBeOvernight)
					Time = localTod;
			}

			if (activity.SportId != null)
			{
				var sportDb = _pfxServices.GetSports();
				if (sportDb.Success)
				{
					var sport = sportDb.Data.FirstOrDefault(i => i.Id == activity.SportId);
					if (sport != null)
					{
						// Calories per minute are recomputed only when _sport is already set; the
						// intensity list is set from the matched sport either way.
						if (_sport != null)
							Activity.CaloriesPerMinute = sport.CaloriesPerMinute * _weightInKilosForCalories;
						SetIntensity(sport);
					}
				}
			}

			// Trailing zeros and then a trailing dot are trimmed for display, e.g. "1.50" becomes
			// "1.5" and "2.00" becomes "2". The value must parse as a double within
			// DurationMaxValue and must not be empty.
			ValidatableDuration = new ValidatableObject<string>(Activity.DurationAsTimeAmountForGivenContext(AppConfiguration.FormatLocalizationDataFromWeightService).TrimEnd('0').TrimEnd('.'))
			{
				Validations = new List<IValidationRule<string>>
				{
					new IsValidDoubleRule(DurationMaxValue),
					new IsNotNullOrEmptyRule
					{
						ValidationMessage = Localization.ActivitiesDurationRequiredMessage,
					},
				}
			};
			// Calories must be an integer within CalorieMaxValue and must not be empty.
			ValidatableCalories = new ValidatableObject<string>(Activity.Calories.ToString())
			{
				Validations = new List<IValidationRule<string>>
				{
					new IsValidIntegerRule(CalorieMaxValue),
					new IsNotNullOrEmptyRule
					{
						ValidationMessage = Localization.ActivitiesCaloriesRequiredMessage,
					},
				}
			};

			OnPropertyChanged(nameof(DatePickerFormat));
		}

		public void CalculateCalories()
		{
			// Without a per-minute rate or with zero duration, the stored Calories are shown
			// unchanged.
			if (Activity.CaloriesPerMinute == null || Activity.Duration == 0)
			{
				ValidatableCalories.Value = Activity.Calories.ToString();
				return;
			}

			// When intensities exist, the stored value also wins over the computed one.
			if (Intensities?.Count > 0)
			{
				ValidatableCalories.Value = Activity.Calories.ToString();
				return;
			}

			// Example: 8.5 calories per minute over 30 gives 255, which ValidationHint then
			// formats for display.
			var calc = Activity.CaloriesPerMinute.Value * Activity.Duration;

			// Depending on rounding the Activity.Duration, it's possible we have a small value.
			// If so, just set to zero instead.
			var caloriesString = calc.ValidationHint().ToString();

			ValidatableCalories.Value = caloriesString;
		}

		/// <summary>
		/// Returns true when there is nothing to convert (no validator or empty text) and false
		/// when the text is not a number or the result fails IsDurationInValidTimeFormat.
		/// </summary>
		private bool UpdateDurationTimeAmount()
		{
			if (ValidatableDuration == null)
			{
				return true;
			}

			var duration = ValidatableDuration.Value;
			if (string.IsNullOrEmpty(duration))
			{
				return true;
			}

			Activity.DurationAsTimeAmountForGivenContext(AppConfiguration.FormatLocalizationDataFromWeightService);
			if (Activity.DurationAsTimeAmount == null)
			{
				if (!double.TryParse(duration, out double activityDuration))
				{
					return false;
				}

				// Minutes mode: "90.5" gives 30 seconds from the fraction and 1h30m from the whole
				// value, stored as 01:30:30.
				if (AppConfiguration.FormatLocalizationDataFromWeightService)
				{
					//Convert fractional minutes into mins and secs.
					var secs = activityDuration % 1 * 60;
					var timeAmount = TimeSpan.FromMinutes(activityDuration);
					var newTime = new TimeSpan(timeAmount.Hours, timeAmount.Minutes, (int)System.Math.Round(secs));

					Activity.DurationAsTimeAmount = newTime;
				}
				else
				{
					//Convert fractional hours into mins and secs.
					var mins = activityDuration % 1 * 60;
					var secs = mins % 1 * 60;
					var timeAmount = TimeSpan.FromHours(activityDuration);
					if (timeAmount.TotalMinutes > 1440)
						timeAmount = TimeSpan.Zero;
					var newTime = new TimeSpan(timeAmount.Hours, (int)System.Math.Round(mins), (int)System.Math.Round(secs));

					Activity.DurationAsTimeAmount = TimeSpan.FromMinutes(newTime.TotalMinutes);
					Activity.SecondsDuration = newTime.Seconds;
				}

				if (Activity.IsDurationInValidTimeFormat == false)
				{
					return false;
				}
			}
			else
				Activity.SecondsDuration = Activity.DurationAsTimeAmount?.Seconds ?? 0;

			return true;
		}

		private void CaloriesTextChangedHandler()
		{
			CommonDataChangedHandler(isCalories: true);
		}

		private void DurationTextChangedHandler()
		{
			CommonDataChangedHandler(isCalories: false);
		}
		private void DataChangedHandler()
		{
			CommonDataChangedHandler();
		}

		private void CommonDataChangedHandler(bool isCalories = false)
		{
			// Outside Normal state, any of the four values differing from its snapshot counts as a
			// change; in Normal state DataChanged is always false.
			var dataChanged = State != ActivityDataState.Normal && (CaloriesValue != _initialCalories || DurationValue != _initialDuration || Notes != _initialNotes || IntensitySelected != _initialIntensity);
			DataChanged = dataChanged;
			OnPropertyChanged(nameof(ToolbarSaveEnabled));
			UpdateStates(isCalories);
		}

		private void DurationChangedHandler()
		{
			// Blank text is left alone so clearing the field does not reformat it.
			if (string.IsNullOrWhiteSpace(DurationValue))
				return;
			UpdateDurationTimeAmount();

			var duration = DurationValue;
			var span = ActivityHistoryEditView.ParseExtendedTimeSpan(duration);
			// When the extended parse succeeds, the text is rewritten in localized form and the
			// parsed span replaces the amount set just above.
			if (span.HasValue)
			{
				var localizationService = AppLocalization.GetAppLocalization().GetLocalizationService();
				var localizedText = DateTimeExtensions.FormatTimeSpan(span.Value, localizationService);
				DurationValue = localizedText;
				Activity.DurationAsTimeAmount = span;
			} 
		}

		public void QuickAddActivity(string minsString)
		{
			// Typing is ended before the value is set so the duration is judged as finished input.
			// SuspendEdits makes the form editable even in Normal state, and calories are forced
			// to "0" before DoneAction runs.
			ValidatableDuration.IsTyping = false;
			ValidatableDuration.Value = minsString;
			DurationValue = minsString;
			SuspendEdits = true;
			CaloriesValue = "0";
			DoneAction();
		}

		public void CaloriesFocusUpdate()
		{
			UnfocusUpdate(ValidatableCalories);
			UpdateStates(true);
		}

		public void UnfocusUpdate(ValidatableObject<string> data)
		{
			// Expects a non-null Value; the trim happens before validation so surrounding spaces
			// never fail a rule.
			data.Value = data.Value.Trim();
			data.IsTyping = false;
			data.Validate();

			UpdateStates();
		}

		private void UpdateStates(bool isFocusedCalories = false)
		{
			if (Activity != null && CanSetCalories)
			{
				// Calories show Success only when non-empty and valid, otherwise Normal; this runs
				// only when calories can be set.
				CaloriesState = !string.IsNullOrEmpty(CaloriesValue) && ValidatableCalories.IsValid
					? EntryState.Success
					: EntryState.Normal;
			}

			// A duration still being typed is never shown as an error.
			DurationState = !ValidatableDuration.IsTyping && !ValidatableDuration.IsValid
				? EntryState.Error
				: EntryState.Normal;

			// With calories focused and settable, calories get Success or Completed and the
			// duration keeps the Error or Normal result above; otherwise the duration result is
			// replaced by Success or Completed.
			if (isFocusedCalories && CanSetCalories)
			{
				CaloriesState = ValidatableCalories.IsValid
					? EntryState.Success
					: EntryState.Completed;
			}
			else
			{
				DurationState = ValidatableDuration.IsValid
					? EntryState.Success
					: EntryState.Completed;
			}
		}

		public void MakeEditable()
		{
			// Going through the State setter refreshes Editable, Removable and the toolbar
			// properties.
			State = ActivityDataState.EditState;
		}
		#endregion
    }
}
