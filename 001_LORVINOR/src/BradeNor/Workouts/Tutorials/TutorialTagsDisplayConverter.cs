/*
 * Groups IValueConverter declarations for tutorial views. Of these, only the tags converter has
 * members here: a constant limit of two and a Separator string whose getter and setter simply read
 * and write a field, with no side effects.
 */
using System.Web;
using Microsoft.Maui.Controls;
using LORVINOR.Forms;
using LORVINOR.Models.DTO;

namespace BradeNor.Workouts.Tutorials;

public partial class TutorialTagsDisplayConverter : IValueConverter
{
    private const int MaxDisplayedTagsCount = 2;
    private string _separator;

    public string Separator
    {
        get => _separator;
        set => _separator = value;
    }
}

public partial class TutorialDifficultyIconConverter : IValueConverter
{
}

public partial class TutorialDifficultyTextConverter : IValueConverter
{
}

public partial class TutorialEquipmentTextConverter : IValueConverter
{
}

public partial class TutorialEquipmentIconConverter : IValueConverter
{
}

public partial class TutorialBodyTextConverter : IValueConverter
{
}
