/*
 * Value converters for tutorial bindings: each turns one model value into text or an image file
 * name, gives null for a value of another type, and supports no ConvertBack. The tags converter
 * keeps at most MaxDisplayedTagsCount names, e.g. with a limit of 2, tags A, B and C show as "A,
 * B". A null separator falls back to a comma and a space.
 */
using System.Globalization;
using LORVINOR.Forms;
using LORVINOR.Models;

namespace BradeNor.Workouts.Tutorials;

public partial class TutorialTagsDisplayConverter
{
    /// <summary>
    /// The first tags of a tutorial, joined by the separator.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value is IEnumerable<WorkoutVideoTagViewModel> tags ? string.Join(_separator ?? ", ", tags.Select(t => t.Name).Take(MaxDisplayedTagsCount)) : null;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

public partial class TutorialDifficultyIconConverter
{
    /// <summary>
    /// The name keeps the enum's case, e.g. a level named X gives difficulty_X.png.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value is MemberProfile.FitnessExperiences level ? $"difficulty_{level}.png" : null;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

public partial class TutorialDifficultyTextConverter
{
    /// <summary>
    /// Title-cases the enum name with the binding's culture; ToTitleCase leaves a word in all
    /// capitals unchanged.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value is MemberProfile.FitnessExperiences level ? culture.TextInfo.ToTitleCase(level.ToString()) : null;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

public partial class TutorialEquipmentTextConverter
{
    /// <summary>
    /// None, or any value that is not an Equipment, shows the no-equipment text instead of null.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value is ActivityModelExtension.Equipment equipment && equipment != ActivityModelExtension.Equipment.None ? equipment.ToString() : Resources.Strings.NoEquipmentText;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

public partial class TutorialEquipmentIconConverter
{
    /// <summary>
    /// Lowercases invariantly so the file name does not vary by culture; None gives
    /// equipment_none.png here, unlike the text converter.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value is ActivityModelExtension.Equipment equipment ? $"equipment_{equipment.ToString().ToLowerInvariant()}.png" : null;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}

public partial class TutorialBodyTextConverter
{
    /// <summary>
    /// Joins with a fixed comma and a space; an empty list gives an empty string.
    /// </summary>
    public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
        value is IEnumerable<string> parts ? string.Join(", ", parts) : null;

    public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
}
