using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Forms.DX.Workouts;
using PF.Models.DTO.PFX.MobileService;
using BradeNor.Resources;

namespace BradeNor.Features.Workouts.SaveWorkout.ViewModels;

public partial class CompletedWorkoutViewModel
{
	const int CaloriesPerMinute = 7;
	const string SurveyEmail = "hello@studio.example";
	string _errorText;

	/// <summary>
	/// The workout the member just ended: how long it took and what it burned (the member may correct
	/// both), the survey after it, and saving it to the member's activity.
	/// </summary>
	public CompletedWorkoutViewModel(string routineId, string workoutTitle, int minutes)
	{
		RoutineId = routineId;
		Title = workoutTitle;
		_workoutMinutes = minutes.ToString();
		_caloriesBurned = (minutes * CaloriesPerMinute).ToString();
		SurveyEmailUsCommand = new Command(() => _ = Launcher.Default.OpenAsync($"mailto:{SurveyEmail}"));
		SaveCommand = new Command(async () => await SaveAsync());
		_surveyItems =
		[
			new SurveyVoteItem { Question = new(SurveyBaseItem.EnjoyWorkout, Strings.SurveyEnjoyWorkout), Title = Strings.SurveyEnjoyWorkout },
			new SurveyVoteItem { Question = new(SurveyBaseItem.DifficultLevelAccurate, Strings.SurveyDifficultLevelAccurate), Title = Strings.SurveyDifficultLevelAccurate },
			new SurveyVoteItem { Question = new(SurveyBaseItem.RateTrainer, Strings.SurveyRateTrainer), Title = Strings.SurveyRateTrainer },
			new SurveyEmailItem { Question = new(SurveyBaseItem.TellMore, Strings.SurveyTellMore), Title = Strings.SurveyTellMore },
		];
		Subtitle = new FormattedString { Spans = { new Span { Text = Strings.SurveyTellMore + " " }, new Span { Text = Strings.SurveyEmailUs } } };
	}

	public IEnumerable<SurveyVoteItem> VoteItems => _surveyItems.OfType<SurveyVoteItem>();

	public SurveyEmailItem EmailItem => _surveyItems.OfType<SurveyEmailItem>().FirstOrDefault();

	public string ErrorText
	{
		get => _errorText;
		private set => SetProperty(ref _errorText, value);
	}

	/// <summary>
	/// Records the workout in the member's activity with the survey's answers; on success the member
	/// goes back to where the workout started.
	/// </summary>
	async Task SaveAsync()
	{
		if (!int.TryParse(_workoutMinutes, out var minutes) || minutes <= 0 || !int.TryParse(_caloriesBurned, out var calories) || calories < 0)
		{
			ErrorText = Strings.WorkoutCompletionInvalid;
			return;
		}
		if (EmailItem is { IsValid: false })
		{
			ErrorText = Strings.WorkoutSurveyEmailInvalid;
			return;
		}
		IsSaving = true;
		var response = await DependencyContainer.Resolve<IPFX>().CompleteWorkout(RoutineId, minutes, calories,
			VoteItems.Select(i => (i.Question.Key, i.IsThumbUp)), EmailItem?.Email);
		IsSaving = false;
		if (!response.HasValue)
		{
			ErrorText = response.ExtendedData ?? Strings.WorkoutGenericError;
			return;
		}
		_trackedActivity = response.Response;
		ErrorText = null;
		await DependencyContainer.Resolve<IWorkoutsService>().CheckIfWorkoutsChanged();
		await Navigation.PopAsync();
	}
}

public partial class SaveWorkoutPopupViewModel
{
	readonly Action _close;

	/// <summary>
	/// Ending a workout: with saving it (the callback hears true) or without (false).
	/// </summary>
	public SaveWorkoutPopupViewModel(BradeNor.INativeUIService nativeUiService, Func<bool, Task> saveCallback, Action close)
	{
		_nativeUiService = nativeUiService;
		_saveCallback = saveCallback;
		_close = close;
		EndWorkoutCommand = new Command(EndWorkout);
		ExitWithoutSavingCommand = new Command(EndWorkoutWithoutSaving);
	}
}

public partial class SurveyBaseItem
{
	ICommand _thumbUpCommand;
	ICommand _thumbDownCommand;

	public ICommand ThumbUpCommand => _thumbUpCommand ??= new Command(() => Vote(true));

	public ICommand ThumbDownCommand => _thumbDownCommand ??= new Command(() => Vote(false));

	/// <summary>
	/// The member's answer: yes, no, or none yet.
	/// </summary>
	public string Answer => _isThumbUp switch { true => Strings.SurveyYesText, false => Strings.SurveyNoText, null => null };

	void Vote(bool thumbUp)
	{
		IsThumbUp = thumbUp;
		OnPropertyChanged(nameof(IsThumbUp));
		OnPropertyChanged(nameof(Answer));
	}
}

public partial class SurveyEmailItem
{
	/// <summary>
	/// The email the member left; none is fine, one that is not an email address is not.
	/// </summary>
	public string Email { get; set; }

	public bool IsValid => string.IsNullOrWhiteSpace(Email) || new EmailRule<string>().Check(Email);

	/// <summary>
	/// What an email entry of the survey does as the member types: it keeps the text as the item's
	/// email.
	/// </summary>
	public static IEnumerable<Behavior> CreateEmailValidationBehaviors() => [new SurveyEmailBehavior()];

	sealed class SurveyEmailBehavior : Behavior<Entry>
	{
		protected override void OnAttachedTo(Entry entry)
		{
			base.OnAttachedTo(entry);
			entry.TextChanged += OnTextChanged;
		}

		protected override void OnDetachingFrom(Entry entry)
		{
			entry.TextChanged -= OnTextChanged;
			base.OnDetachingFrom(entry);
		}

		static void OnTextChanged(object sender, TextChangedEventArgs e)
		{
			if (sender is Entry { BindingContext: SurveyEmailItem item })
				item.Email = e.NewTextValue?.Trim();
		}
	}
}
