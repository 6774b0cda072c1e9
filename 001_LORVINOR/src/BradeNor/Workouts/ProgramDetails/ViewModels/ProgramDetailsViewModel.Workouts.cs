using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Forms.DX.Workouts;
using LORVINOR.Forms.Upgrade;
using PF.Models.DTO.PFX;

namespace BradeNor.Workouts.ProgramDetails.ViewModels;

#nullable enable
public partial class ProgramDetailsViewModel
{
	readonly MembershipManager _membershipManager;
	ICommand? _openWorkoutCommand;

	/// <summary>
	/// The program with that class type id, loaded at once; the page shows its texts, its overview and
	/// its workouts in order.
	/// </summary>
	public ProgramDetailsViewModel(string programId, string programCategoryForTracking)
	{
		this._programCategoryForTracking = programCategoryForTracking;
		this._program = new PfxProgram { PFXClassTypeExternalId = Guid.TryParse(programId, out var id) ? id : Guid.Empty };
		this._userManager = DependencyContainer.Resolve<IUserManager>();
		this._membershipUpgradeHandler = DependencyContainer.Resolve<IMembershipUpgradeHandler>();
		this._membershipManager = new MembershipManager(this._userManager);
		this.PropertyChanged += (_, e) =>
		{
			if (e.PropertyName != nameof(this.Workouts))
				return;
			this.Title = this._program.GenericPFXProgramTitle;
			this.Description.Value = this.DescriptionText;
			foreach (var name in new[] { nameof(this.BackgroundImageSource), nameof(this.EquipmentRequired), nameof(this.WeeksDuration), nameof(this.TrainingsCount), nameof(this.TrainersText), nameof(this.Categories) })
				this.OnPropertyChanged(name);
		};
		this.LoadData();
	}

	AppManager AppManager => AppManager.Instance;

	MembershipManager MembershipManager => this._membershipManager;

	ProgramNavigationService NavigationService => this.GetNavigationService();

	public string DescriptionText => this._program.Description ?? string.Empty;

	/// <summary>
	/// The description as the page shows it.
	/// </summary>
	public BindableValue<string> Description { get; } = new(string.Empty);

	public ImageSource? BackgroundImageSource => string.IsNullOrEmpty(this._program.BackgroundImage) ? null : ImageSource.FromFile(this._program.BackgroundImage);

	public string EquipmentRequired => string.Join(", ", this._program.Equipment);

	public int WeeksDuration => this._program.WeeksDuration;

	public int TrainingsCount => this.Workouts?.OfType<ProgramWorkoutViewModel>().Count() ?? 0;

	public string Categories => this._program.PFXGenericCategoryProgramTitle;

	/// <summary>
	/// The parts the program is made of.
	/// </summary>
	public List<string> Concepts => this.Workouts?.Select(w => w.Part).Where(p => !string.IsNullOrEmpty(p)).Distinct().ToList() ?? [];

	public List<ProgramTrainingViewModel> PreviewTrainings => this.Workouts?.Take(3).ToList() ?? [];

	/// <summary>
	/// The workout the member left off at, to come back to.
	/// </summary>
	public string ReminderModel => this.AppManager.UserSettings.WorkoutVideoIdToResume;

	/// <summary>
	/// Opens the workout the member taps, counted as watched; an information video plays full screen.
	/// </summary>
	public ICommand OpenWorkoutCommand => this._openWorkoutCommand ??= new Command<ProgramTrainingViewModel>(item =>
	{
		if (item is null)
			return;
		this.UpdateWatchedWorkouts(item);
		_ = item is ProgramInformationVideoViewModel video
			? this.NavigationService.NavigateToAsync(new VideoPlayerPage(new WorkoutVideoItem { ID = video.Id, Name = video.Workout.ClassTypeProgramTitle, VideoUrl = video.Workout.VideoUrl, ThumbnailURL = video.Workout.MedLinkContentThumbnailUrl }), false)
			: this.OpenWorkoutHandler(item.Id);
	});

	ICommand GetCommand(Func<object, Action> action) => new Command(parameter => action(parameter)());

	ICommand GetCommand(Func<object, Func<Task>> action) => new Command(async parameter => await action(parameter)());

	/// <summary>
	/// The program's workout, knowing where it stands in the program; a missing one opens nothing.
	/// </summary>
	Task OpenWorkoutHandler(string? id) =>
		id is null || this.Workouts is null
			? Task.CompletedTask
			: this.NavigationService.NavigateToWorkoutDetailsPageAsync(id, this.AppManager.CurrentMembership.IsPreviewing, this._membershipManager,
				this._program.ProgramName, string.Empty, string.Empty, this._program.ProgramId, this.AppManager.UserSettings.WorkoutProgramIdToResume,
				null, this.Workouts, this._membershipUpgradeHandler);
}
#nullable disable
