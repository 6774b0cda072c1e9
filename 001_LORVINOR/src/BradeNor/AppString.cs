using BradeNor.Resources;

namespace BradeNor;

/// <summary>
/// The words reminder times are told in.
/// </summary>
public static class AppString
{
    public static string StringMinBeforeKey => Strings.MinBefore;

    public static string StringHourKey => Strings.Hour;

    public static string StringHoursKey => Strings.Hours;

    public static string StringDaysKey => Strings.days;

    public static string StringBeforeKey => Strings.Before;
}
