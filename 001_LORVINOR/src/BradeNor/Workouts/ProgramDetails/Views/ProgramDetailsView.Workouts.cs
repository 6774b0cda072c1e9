/*
 * Write-only properties that push a program's details straight into the view's named controls.
 * Description is the exception: it only stores its text in FullDescription, while MainDescription
 * is what the label shows.
 */
using System.Windows.Input;

namespace BradeNor.Workouts.ProgramDetails.Views
{
    public partial class ProgramDetailsView
    {
        public ICommand Command { set => StartButton.Command = value; }

        public ImageSource BackgroundImageSource { set => HeaderImage.Source = value; }

        public string Title { set => TitleLabel.Text = value; }

        public string Subtitle { set => SubtitleLabel.Text = value; }

        public string MainDescription { set => DescriptionLabel.Text = value; }

        public string FullDescription { get; private set; }

        public string Description { set => FullDescription = value; }

        /// <summary>
        /// The program's overview, one line each.
        /// </summary>
        public void OverviewItemsInit(List<string> items) => BindableLayout.SetItemsSource(Overview, items);
    }
}
