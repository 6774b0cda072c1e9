/*
 * Quick filter choices for the workouts landing view. Each value's EnumHelper attribute names the
 * string resource that supplies its label.
 */
using LORVINOR.Core.Extensions;

namespace BradeNor.Workouts.Landing.ViewModels;

public enum QuickFilterType
{
	[EnumHelper(StringResourceId = "AllWorkoutsText")]
	AllWorkouts,
	[EnumHelper(StringResourceId = "AbsAndCoreText")]
	AbsCore,
	[EnumHelper(StringResourceId = "FullBodyText")]
	FullBody,
	[EnumHelper(StringResourceId = "UpperBodyText")]
	UpperBody,
	[EnumHelper(StringResourceId = "LowerBodyText")]
	LowerBody,
	[EnumHelper(StringResourceId = "MindAndBodyText")]
	MindBody,
	/// <summary>
	/// Tutorials uses a page title resource rather than a resource ending in Text like the others.
	/// </summary>
	[EnumHelper(StringResourceId = "WorkoutVideosPage_Title")]
	Tutorials
}
