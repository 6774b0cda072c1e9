/*
 * The view model behind the activity form, used to log a new activity or to show a logged one. The
 * constructor resolves its services from the app container, wires the commands, fills the form
 * from the activity and records the starting values. DoneAction validates the duration and
 * calories, copies the form into the activity and saves it; on failure it restores the state and
 * shows an alert. The duration and calories text live in validatable objects that the properties
 * read through.
 */
using System.Collections.ObjectModel;
using LORVINOR.Core;
using LORVINOR.Forms;
using Microsoft.Extensions.DependencyInjection;
using PF.Models;
using PF.Models.DTO.PFX.MobileService;
using Serilog;

namespace BradeNor.DX.Activity.ViewModels
{
	public partial class ActivityViewModel
	{
		/// <summary>
		/// The texts of the activity form.
		/// </summary>
		private static class Localization
		{
			public static string CyclingText => Resources.Strings.CyclingText;
			public static string ActivitiesDurationRequiredMessage => Resources.Strings.ActivitiesDurationRequiredMessage;
			public static string ActivitiesCaloriesRequiredMessage => Resources.Strings.ActivitiesCaloriesRequiredMessage;
		}

		private bool _isStartDateFocused;
		private bool _isTimeFocused;
		private bool _showIntensityWarning;
		private bool _showDurationWarning;
		private EntryState _intensityState;

		/// <summary>
		/// A new activity with no save callback.
		/// </summary>
		public ActivityViewModel() : this(null, null)
		{
		}

		/// <summary>
		/// A new activity (none given) is created from today's date and the time now; a logged one is
		/// shown as it is, until the member edits it. The callback hears of a saved activity's minutes
		/// and name.
		/// </summary>
		public ActivityViewModel(TrackedActivity activity, Action<int, string> activitySaveCallback)
		{
			// Services come from MauiProgram.Services, so that container must be built before any
			// activity view model is made.
			_pfxServices = MauiProgram.Services.GetRequiredService<IPFX>();
			_userManager = MauiProgram.Services.GetRequiredService<IUserManager>();
			_dialogService = MauiProgram.Services.GetRequiredService<IDialogService>();
			_appConfiguration = MauiProgram.Services.GetRequiredService<IAppConfiguration>();
			_activitySaveCallback = activitySaveCallback;
			_activityExists = activity != null;

			// The save, toolbar save and action commands are one instance, so all three run
			// DoneAction.
			SaveCommand = ToolbarSaveCommand = ActionCommand = new Command(DoneAction);
			MakeEditableCommand = new Command(MakeEditable);
			QuickAddCommand = new Command<string>(QuickAddActivity);
			CaloriesTextChangedCommand = new Command(CaloriesTextChangedHandler);
			DurationTextChangedCommand = new Command(DurationTextChangedHandler);
			DataChangedCommand = new Command(DataChangedHandler);
			DurationChangedCommand = new Command(DurationChangedHandler);

			Activity = activity ?? new TrackedActivity { CompletedAt = DateTime.Now };
			if (!_activityExists)
				InitNewSportActivity();
			InitTrackedActivity(Activity);
			ActivityName = Activity.Description;
			// A given activity opens in Normal state; a new one opens in EditStateCreate.
			State = _activityExists ? ActivityDataState.Normal : ActivityDataState.EditStateCreate;

			// Taken after the form is filled, so they hold the values the form started with.
			_initialDuration = DurationValue;
			_initialCalories = CaloriesValue;
			_initialNotes = Notes;
			_initialIntensity = IntensitySelected;
		}

		private IAppConfiguration AppConfiguration => _appConfiguration;

		private bool ShowQuickActivityActions => IsCreateState;

		public bool CanSetCalories => !IsExternalActivity;

		public string DurationValue
		{
			// Reads null while the validatable duration does not exist.
			get => ValidatableDuration?.Value;
			set
			{
				ValidatableDuration.Value = value;
				OnPropertyChanged();
			}
		}

		public string CaloriesValue
		{
			get => ValidatableCalories?.Value;
			set
			{
				ValidatableCalories.Value = value;
				OnPropertyChanged();
			}
		}

		public bool IsStartDateFocused
		{
			get => _isStartDateFocused;
			set => SetProperty(ref _isStartDateFocused, value);
		}

		public bool IsTimeFocused
		{
			get => _isTimeFocused;
			set => SetProperty(ref _isTimeFocused, value);
		}

		public EntryState IntensityState
		{
			get => _intensityState;
			set => SetProperty(ref _intensityState, value);
		}

		public bool ShowIntensityWarning
		{
			get => _showIntensityWarning;
			set => SetProperty(ref _showIntensityWarning, value);
		}

		public bool ShowDurationWarning
		{
			get => _showDurationWarning;
			set => SetProperty(ref _showDurationWarning, value);
		}

		public void UpdateCalories() => CaloriesFocusUpdate();

		private void SetIntensity(Sport sport)
		{
			_sport = sport;
			// A sport with no intensities gives an empty list and hides the intensity picker.
			Intensities = new ObservableCollection<string>(sport.Intensities ?? new());
			IntensityVisible = Intensities.Count > 0;
			// ??= keeps a selection already made; only an empty selection takes the first
			// intensity, or null when there is none.
			IntensitySelected ??= Intensities.FirstOrDefault();
		}

		/// <summary>
		/// Saves the activity once its duration and calories pass their rules; a duration the rules
		/// refuse shows its error and nothing is sent.
		/// </summary>
		private async void DoneAction()
		{
			UnfocusUpdate(ValidatableDuration);
			UnfocusUpdate(ValidatableCalories);
			// Only a blank duration clears the stored duration amount; any other text is left to
			// the rules.
			if (ParseExtendedTimeSpanOrNull() is null)
				Activity.DurationAsTimeAmount = null;
			// The || short-circuits, so UpdateDurationTimeAmount runs only when both fields have
			// passed their rules.
			if (!ValidatableDuration.IsValid || !ValidatableCalories.IsValid || !UpdateDurationTimeAmount())
			{
				ShowDurationWarning = !ValidatableDuration.IsValid;
				DurationState = EntryState.Error;
				OnPropertyChanged(nameof(DurationError));
				OnPropertyChanged(nameof(CaloriesError));
				SuspendEdits = false;
				return;
			}

			// Kept so that a failed save can return the form to the state it was in.
			var createState = State;
			// A duration of 1 h 30 min, for example, stores 90.
			Activity.Duration = Activity.DurationAsTimeAmount.Value.TotalMinutes;
			// Calories text that does not parse as an integer saves as 0.
			Activity.Calories = int.TryParse(CaloriesValue, out var calories) ? calories : 0;
			Activity.Notes = Notes;
			if (!string.IsNullOrWhiteSpace(ActivityName))
				Activity.Description = ActivityName.Trim();
			// The sports list is fetched off the UI thread and matched by exact name; with no
			// match, CategoryId is left null.
			Activity.CategoryId = (await Task.Run(_pfxServices.GetSports)).Data?.FirstOrDefault(s => s.Name == Activity.Description)?.CategoryId;
			State = ActivityDataState.UploadingState;

			var response = await _pfxServices.SaveActivityAsync(Activity);
			SuspendEdits = false;
			if (!response.Ok)
			{
				Log.Warning("Saving the activity failed: {Message}", response.Error?.Message);
				// The form returns to its state before the save, so the member can try again.
				State = createState;
				await _dialogService.ShowAlert(Resources.Strings.Activity, response.Error?.Message);
				return;
			}

			State = ActivityDataState.Normal;
			// The callback hears the activity's minutes and name only after a successful save,
			// before the page closes.
			_activitySaveCallback?.Invoke(Activity.Minutes, Activity.Description);
			await PopAsync();
		}

		/// <summary>
		/// Blank text gives null without any parsing.
		/// </summary>
		private TimeSpan? ParseExtendedTimeSpanOrNull() =>
			string.IsNullOrWhiteSpace(DurationValue) ? null : ActivityHistoryEditView.ParseExtendedTimeSpan(DurationValue);
	}
}
