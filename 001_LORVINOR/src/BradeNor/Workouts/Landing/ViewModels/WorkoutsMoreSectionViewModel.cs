/*
 * Passes the see-more and tutorials commands straight to the base class and adds no behaviour of
 * its own.
 */
using Microsoft.Maui.Controls;

namespace BradeNor.Workouts.Landing.ViewModels;

public class WorkoutsMoreSectionViewModel : WorkoutsMoreSectionViewModelBase
{
    public WorkoutsMoreSectionViewModel(System.Windows.Input.ICommand seeMoreCommand, System.Windows.Input.ICommand tutorialsCommand)
        : base(seeMoreCommand, tutorialsCommand)
    {
    }
}
