/*
 * Wraps a program information video as a row. The constructor copies the id, part text,
 * description, thumbnail and flags, and builds a numbered title such as "3. Title" for Order 3;
 * IsPremium comes from IsUserDowngraded. Unlike workout rows, it keeps its own watched flag, set
 * once from the item and afterwards changed only by MarkWatched.
 */
using PF.Models;
using PF.Models.DTO.PFX;
using BradeNor.Workouts.InformationalLibrary;
using BradeNor.Workouts.WorkoutDetails.ViewModels.V2;
using PF.Models.DTO.PFX.MobileService;

namespace BradeNor.Workouts.ProgramDetails.ViewModels;

public class ProgramInformationVideoViewModel : ProgramTrainingViewModel
{
	private bool _isWatched;

	private readonly PfxProgramInformationVideo _item;

	public ProgramInformationVideoViewModel(
		PfxProgramInformationVideo item,
		string partText)
	{
		this._item = item;
		this.Id = item.Id;
		this.Name = item.Order + ". " + item.ClassTypeProgramTitle;
		this.Part = partText;
		this.Subtitle = item.ClassTypeProgramDescriptionTranslated;
		this.Thumbnail = item.MedLinkContentThumbnailUrl;
		this._isWatched = item.IsWatched;
		this.IsNextToShow = item.IsNextToShow;
		this.IsPremium = item.IsUserDowngraded;
	}

	public PfxProgramInformationVideo Workout => this._item;
	public override bool IsWatched => this._isWatched;
	public override bool CanMarkAsWatched => !string.IsNullOrEmpty(this.Id);

	/// <summary>
	/// Updates only the local flag, leaving the wrapped item unchanged, and raises both IsWatched
	/// and the derived IsWatchedOrNextToShow.
	/// </summary>
	public void MarkWatched(bool isWatched)
	{
		this._isWatched = isWatched;
		this.OnPropertyChanged(nameof(this.IsWatched));
		this.OnPropertyChanged(nameof(this.IsWatchedOrNextToShow));
	}
}
