/*
 * Bindable group of tutorials that repeat together. Name holds the repeat count as text, such as
 * "3x", and RestDuration holds "N sec rest", or null when there is no rest step.
 */
using System.Collections.Generic;
using LORVINOR.Forms;

namespace BradeNor.Workouts.WorkoutDetails.ViewModels.V2.TextBased;

public partial class TutorialsSequenceViewModel : ViewModelBase
{
    private string _name;
    private List<TutorialItemViewModel> _tutorials;
    private string _restDuration;
    
    public string Name
    {
        get => _name;
        set => SetProperty(ref _name, value);
    }

    public List<TutorialItemViewModel> Tutorials
    {
        get => _tutorials;
        set => SetProperty(ref _tutorials, value);
    }
    
    public string RestDuration
    {
        get => _restDuration;
        set => SetProperty(ref _restDuration, value);
    }
}
