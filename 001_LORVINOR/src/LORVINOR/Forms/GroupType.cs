/*
 * Group kinds with explicit numbers from 0 to 11. The first eight carry EnumHelper metadata: a
 * Value string, a DisplayName and a string resource id.
 */
using LORVINOR.Core.Extensions;

namespace LORVINOR.Forms;

public enum GroupType
{
	[EnumHelper(Value = "None", DisplayName = null)]
	None = 0,
	[EnumHelper(Value = "Equipment", DisplayName = "EquipmentText", StringResourceId = "EquipmentText")]
	Equipment = 1,
	[EnumHelper(Value = "FocusArea", DisplayName = "FocusAreaText", StringResourceId = "FocusAreaText")]
	FocusArea = 2,
	/// <summary>
	/// A Value string need not match its member name: Level uses "FitnessLevel" and Trainer uses
	/// "Trainers".
	/// </summary>
	[EnumHelper(Value = "FitnessLevel", DisplayName = "LevelText", StringResourceId = "LevelText")]
    Level = 3,
    [EnumHelper(Value = "TotalDuration", DisplayName = "WorkoutDurationText", StringResourceId = "WorkoutDurationText")]
    TotalDuration = 4,
    [EnumHelper(Value = "Trainers", DisplayName = "TrainerText", StringResourceId = "TrainerText")]
    Trainer = 5,
    [EnumHelper(Value = "WorkoutType", DisplayName = "ClassTypeText", StringResourceId = "ClassTypeText")]
    ClassType = 6,
	/// <summary>
	/// Format has the same Value string as ClassType and differs only in its display name and
	/// resource id.
	/// </summary>
	[EnumHelper(Value = "WorkoutType", DisplayName = "Format", StringResourceId = "FormatText")]
	Format = 7,
	/// <summary>
	/// Members from here on have no EnumHelper attribute.
	/// </summary>
	Training = 8,
	Exercise_Coach = 9,
	Category = 10,
	Scroll = 11
}
