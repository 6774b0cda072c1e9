/*
 * Wraps a program workout as a row and copies its display fields and flags in the constructor. Its
 * IsWatched reads the wrapped item on every access, so a change to that item reaches the UI only
 * after Refresh.
 */
using PF.Models.DTO.PFX;
using PF.Models.DTO.PFX.MobileService;

namespace BradeNor.Workouts.ProgramDetails.ViewModels;

public class ProgramWorkoutViewModel : ProgramTrainingViewModel
{
	private readonly PfxProgramWorkout _item;

	public PfxProgramWorkout Workout => this._item;
	public override bool IsWatched => this._item.IsWatched;
	public override bool CanMarkAsWatched => !string.IsNullOrEmpty(this.Id);

	public ProgramWorkoutViewModel(
		PfxProgramWorkout item,
		string partText)
	{
		this._item = item;
		this.Id = item.Id;
		this.Name = item.Order + ". " + item.ClassTypeProgramTitle;
		this.Part = partText;
		this.Subtitle = item.ClassTypeProgramDescriptionTranslated;
		this.Thumbnail = item.MedLinkContentThumbnailUrl;
		this.IsNextToShow = item.IsNextToShow;
		this.IsPremium = item.IsUserDowngraded;
	}
}
