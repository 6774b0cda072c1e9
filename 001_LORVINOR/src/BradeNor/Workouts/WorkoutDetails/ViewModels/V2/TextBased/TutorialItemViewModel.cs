/*
 * Bindable row for one tutorial inside a sequence. WorkoutDetailsViewModel fills Id from the
 * step's RoutineId, along with the name, thumbnail and duration subtitle, and later finds rows by
 * Id to refresh their thumbnail and subtitle.
 */
using LORVINOR.Forms;
using LORVINOR.Models.DTO.PFX.MobileService;

namespace BradeNor.Workouts.WorkoutDetails.ViewModels.V2.TextBased;

public class TutorialItemViewModel : ViewModelBase
{
    private readonly PfxWorkoutStep _tutorial;
    
    private string _id;
    private string _name;
    private int _setsNum;
    private string _thumbnail;
    private string _subtitle;

    private PfxWorkoutStep Tutorial => _tutorial;

    public string Id
    {
        get => _id;
        set => SetProperty(ref _id, value);
    }

    public string Name
    {
        get => _name;
        set => SetProperty(ref _name, value);
    }

    /// <summary>
    /// WorkoutDetailsViewModel sets this to 1 for every row it builds and passes it on to the
    /// tutorial video page.
    /// </summary>
    public int SetsNum
    {
        get => _setsNum;
        set => SetProperty(ref _setsNum, value);
    }
    
    public string Thumbnail
    {
        get => _thumbnail;
        set => SetProperty(ref _thumbnail, value);
    }

    public string Subtitle
    {
        get => _subtitle;
        set => SetProperty(ref _subtitle, value);
    }
}
