/*
 * Builds the program details page around a ProgramDetailsViewModel created from the program id and
 * tracking category. The constructor pushes the view model's command, image, title and subtitle
 * into the View element and binds its list to Workouts. It mirrors description values into two
 * view properties and fills the overview items. Those items are rebuilt whenever one of seven
 * overview-related properties reports a change, and the View element becomes the page content
 * last.
 */
using LORVINOR.Forms;
using BradeNor.Services;
using BradeNor.Workouts.ProgramDetails.ViewModels;
using Microsoft.Maui.Controls.Xaml;

namespace BradeNor.Workouts.ProgramDetails.Views
{
    public partial class ProgramDetailsPage : ContentPageWithLoaderBase
    {
        public ProgramDetailsPage(string programId, string programCategoryForTracking)
        {
            InitializeComponent();
            BindingContext = new ProgramDetailsViewModel(programId, programCategoryForTracking);
            Resources.Add(ResourceDictionaries.WorkoutTabsPageResources());

            // These are plain assignments rather than bindings, so later changes to these view
            // model values are not pushed to the view.
            View.Command = ViewModel.StartProgramCommand;
            View.BackgroundImageSource = ViewModel.BackgroundImageSource;
            View.Title = ViewModel.Title;
            View.Subtitle = ViewModel.Subtitle;
            // Unlike the values above, Workouts is bound by property name instead of being copied.
            View.List.SetBinding(ItemsView.ItemsSourceProperty, nameof(ViewModel.Workouts));

            // Each value handed to the callback is written to both MainDescription and Description
            // of the view.
            ViewModel.Description.AddBinding(nameof(ViewModel.Description.Value), v => View.FullDescription, (_, v) =>
            {
                View.MainDescription = v;
                View.Description = v;
            });

            View.OverviewItemsInit(GetOverviewItems());

            ViewModel.PropertyChanged += (_, e) =>
            {
                // Changes to any other property return early, so the overview list is rebuilt only
                // for the seven listed names.
                if (e.PropertyName is not (nameof(ViewModel.EquipmentRequired)
                    or nameof(ViewModel.ReminderModel)
                    or nameof(ViewModel.PreviewTrainings)
                    or nameof(ViewModel.Concepts)
                    or nameof(ViewModel.Categories)
                    or nameof(ViewModel.WeeksDuration)
                    or nameof(ViewModel.TrainingsCount)))
                {
                    return;
                }

                View.OverviewItemsInit(GetOverviewItems());
            };

            Content = View;
        }
    }
}
