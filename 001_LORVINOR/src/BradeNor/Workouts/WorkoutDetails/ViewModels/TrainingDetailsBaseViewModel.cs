/*
 * Holds the display values for a training details screen in private fields, set through public
 * properties. Only ID, Name and ThumbnailURL can be read back. Every other property is write-only,
 * so its value stays inside the class. Each setter only assigns its field, so no change
 * notification comes from these setters.
 */
using BradeNor.Services;
using LORVINOR.Forms;
using LORVINOR.Models;
using CommunityToolkit.Mvvm.Input;
using System.Runtime.CompilerServices;


namespace BradeNor.Workouts.WorkoutDetails.ViewModels;

public partial class TrainingDetailsBaseViewModel : ViewModelBase
{
    /// <summary>
    /// Each field starts null, or false for the bools, until its property setter assigns it.
    /// </summary>
    private string _id;
    private string _fitnessLevelIcon;
    private string _bodyAreaIcon;
    private string _name;
    private string _description;
    private string _equipment;
    private string _workoutDifficulty;
    private string _thumbnailURL;
    private string _bodyAreas;
    private bool _isPremium;
    private string _lockIcon;
    private bool _isUnlockedContent;
    private string _buttonText;

    public string ID
    {
        get => _id;
        set => _id = value;
    }

    public string FitnessLevelIcon
    {
        set => _fitnessLevelIcon = value;
    }

    public string BodyAreaIcon
    {
        set => _bodyAreaIcon = value;
    }

    public string Name
    {
        get => _name;
        set => _name = value;
    }

    public string Description
    {
        set => _description = value;
    }

    public string Equipment
    {
        set => _equipment = value;
    }

    public string WorkoutDifficulty
    {
        set => _workoutDifficulty = value;
    }

    public string ThumbnailURL
    {
        get => _thumbnailURL;
        set => _thumbnailURL = value;
    }

    public string BodyAreas
    {
        set => _bodyAreas = value;
    }

    public bool IsPremium
    {
        set => _isPremium = value;
    }

    public string LockIcon
    {
        set => _lockIcon = value;
    }

    public bool IsUnlockedContent
    {
        set => _isUnlockedContent = value;
    }

    public string ButtonText
    {
        set => _buttonText = value;
    }
}
