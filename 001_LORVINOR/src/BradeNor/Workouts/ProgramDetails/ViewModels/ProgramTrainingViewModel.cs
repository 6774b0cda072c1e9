/*
 * Base row view model for the workout and information-video rows in a program's list: it holds the
 * bindable display fields and the next-to-show flag, while each subclass decides how watched state
 * is stored.
 */
using LORVINOR.Forms.DX;

namespace BradeNor.Workouts.ProgramDetails.ViewModels;

public abstract class ProgramTrainingViewModel : NotifyPropertyChanged
{
	private string _id;
	private string _name;
	private string _thumbnail;
	private string _subtitle;
	private bool _isPremium;
	private bool _isNextToShow;
	private string _part;

	public abstract bool IsWatched { get; }
	public abstract bool CanMarkAsWatched { get; }

	public string Id { get => this._id; set => SetProperty(ref this._id!, value); }
	public string Name { get => this._name; set => SetProperty(ref this._name!, value); }
	public string Thumbnail { set => SetProperty(ref this._thumbnail!, value); }
	public string Subtitle { get => this._subtitle; set => SetProperty(ref this._subtitle!, value); }
	public bool IsPremium { set => SetProperty(ref this._isPremium, value); }
	public bool IsNextToShow { get => this._isNextToShow; set => SetProperty(ref this._isNextToShow, value); }
	public string Part { get => this._part; set => SetProperty(ref this._part, value); }
	/// <summary>
	/// Computed on each read and not stored; Refresh raises its change notification along with
	/// IsWatched.
	/// </summary>
	public bool IsWatchedOrNextToShow => this.IsWatched || this.IsNextToShow;

	/// <summary>
	/// Needed by subclasses whose IsWatched reads a model object, because a change to that object
	/// raises no notification by itself.
	/// </summary>
	public void Refresh()
	{
		this.OnPropertyChanged(nameof(this.IsWatched));
		this.OnPropertyChanged(nameof(this.IsWatchedOrNextToShow));
	}
}
