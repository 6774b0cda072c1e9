/*
 * Loads its XAML and forwards any Command assigned to it to the inner View element; there is no
 * getter.
 */
using System.Windows.Input;

namespace BradeNor.Workouts.Tutorials
{
    public partial class TutorialsSectionView
    {
        public ICommand Command { set
        {
            View.Command = value;
        } }

        public TutorialsSectionView()
        {
            InitializeComponent();
        }
    }
}
