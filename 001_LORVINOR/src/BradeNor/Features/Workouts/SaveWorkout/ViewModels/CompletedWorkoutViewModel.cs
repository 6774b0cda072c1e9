/*
 * Holds view-model state for finishing a workout. A completed-workout model keeps minutes,
 * calories, a subtitle and survey items. A save popup closes its overlay and then reports whether
 * to save. Survey entries carry a question, a title and an optional thumb vote. Most property
 * setters skip unchanged values and otherwise only store the new one.
 */
using Microsoft.Maui.Controls;
using PF;
using LORVINOR.Forms;
using LORVINOR.Forms.DX;
using LORVINOR.Forms.Services;
using PF.Models;
using PF.Models.DTO.PFX.MobileService;
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace BradeNor.Features.Workouts.SaveWorkout.ViewModels;

public partial class CompletedWorkoutViewModel : ViewModelBase
{
	readonly string _activityId;
	TrackedActivity _trackedActivity;

	string _workoutMinutes;
	string _caloriesBurned;
	static string _fieldPlaceholder;
	bool _isSaving;
	FormattedString _subtitle;
	List<SurveyBaseItem> _surveyItems;

	public string WorkoutMinutes
	{
		get => _workoutMinutes;
		set
		{
			if (_workoutMinutes == value)
				return;

			_workoutMinutes = value;
		}
	}

	public FormattedString Subtitle
	{
		get => _subtitle;
		set
		{
			if (_subtitle == value) return;
			_subtitle = value;

			if (value != null)
			{
				// Recognizers are cleared on every span first, so spans whose text no longer
				// matches lose any earlier tap handler, and each matching span ends up with
				// exactly one.
				foreach (Span span in value.Spans)
				{
					span.GestureRecognizers.Clear();

					if (span.Text is "Email us" or "hello@studio.example")
					{
						span.GestureRecognizers.Add(new TapGestureRecognizer
						{
							Command = SurveyEmailUsCommand
						});
					}

				}
			}

		}
	}

	public string CaloriesBurned
	{
		get => _caloriesBurned;
		set
		{
			if (_caloriesBurned == value)
				return;

			_caloriesBurned = value;
		}
	}

	public string RoutineId { get; }

	public bool IsSaving
	{
		set
		{
			if (_isSaving == value) return;
			_isSaving = value;
		}
	}

	public List<SurveyBaseItem> SurveyItems
	{
		set
		{
			if (_surveyItems == value) return;

			_surveyItems = value;
		}
	}

	public ICommand SurveyEmailUsCommand { get; }

	public ICommand SaveCommand { get; }

	/// <summary>
	/// The static constructor runs before any instance is created, so the instance initializer of
	/// _placeholder always reads the value set here.
	/// </summary>
	static CompletedWorkoutViewModel()
	{
		_fieldPlaceholder = "TBD";
	}

	readonly string _placeholder = _fieldPlaceholder;
}

public partial class SaveWorkoutPopupViewModel : ViewModelBase
{
	readonly INativeUIService _nativeUiService;
	readonly Func<bool, System.Threading.Tasks.Task> _saveCallback;

	public ICommand EndWorkoutCommand { get; }
	public ICommand ExitWithoutSavingCommand { get; }

	void EndWorkout()
	{
		CloseOverlay(isExitWithSaving: true);
	}

	void EndWorkoutWithoutSaving()
	{
		CloseOverlay(isExitWithSaving: false);
	}

	void CloseOverlay(bool isExitWithSaving)
	{
		// The overlay is closed before the callback starts, and the callback's task is discarded,
		// so closing does not wait for the save and its failures are not observed here.
		_close();
		_ = _saveCallback(isExitWithSaving);
	}
}

public partial class SurveyBaseItem : NotifyPropertyChanged
{
	public const string EnjoyWorkout = "ENJOY_WORKOUT";
	public const string DifficultLevelAccurate = "DIFFICULT_LEVEL_ACCURATE";
	public const string RateTrainer = "RATE_TRAINER";
	public const string TellMore = "TELL_MORE";

	PfxActivitiesSurveyQuestion _question;
	string _title;
	/// <summary>
	/// Null leaves the vote unset; only the nullable type allows this third state.
	/// </summary>
	bool? _isThumbUp;

	public PfxActivitiesSurveyQuestion Question
	{
		get => _question;
		set
		{
			if (_question == value) return;

			_question = value;
		}
	}

	public string Title
	{
		get => _title;
		set
		{
			if (_title == value) return;

			_title = value;
		}
	}

	public bool? IsThumbUp
	{
		get => _isThumbUp;
		set
		{
			if (_isThumbUp == value) return;

			_isThumbUp = value;
		}
	}
}

public class SurveyVoteItem : SurveyBaseItem
{
}

public partial class SurveyEmailItem : SurveyBaseItem
{
}
