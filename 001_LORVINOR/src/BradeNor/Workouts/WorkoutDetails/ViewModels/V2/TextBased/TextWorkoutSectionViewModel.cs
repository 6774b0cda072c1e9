/*
 * Holds the bindable state of one text workout section: a header, an optional rest text and the
 * tutorial sequences under it. Each setter goes through SetProperty for change notification.
 */
using System.Collections.Generic;
using LORVINOR.Forms;

namespace BradeNor.Workouts.WorkoutDetails.ViewModels.V2.TextBased;

public class TextWorkoutSectionViewModel : ViewModelBase
{
    private bool _isExpanded;
    private string _restDuration;
    private string _header;
    private List<TutorialsSequenceViewModel> _tutorialsSequence;
    public string Header
    {
        get => _header;
        set => SetProperty(ref _header, value);
    }

    public string RestDuration
    {
        get => _restDuration;
        set => SetProperty(ref _restDuration, value);
    }

    public bool IsExpanded
    {
        get => _isExpanded;
        // The section's flag is stored first, then the same value is pushed to every sequence in
        // the current list. Sequences assigned later do not receive it, and a null list stops
        // after the section's own flag.
        set
        {
            SetProperty(ref _isExpanded, value);
            if (TutorialsSequence == null)
                return;
            foreach (var item in TutorialsSequence)
            {
                item.IsExpanded = value;
            }
        }
    }

    public List<TutorialsSequenceViewModel> TutorialsSequence
    {
        get => _tutorialsSequence;
        set => SetProperty(ref _tutorialsSequence, value);
    }
}
