/*
 * Holds the state behind an activity log list: a collection of activity item view models, a list
 * view state and a scroll-to-top command. Each setter raises a property change so bound views
 * refresh, and ScrollToTop scrolls the attached page's CollectionView back to its first item.
 */
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using LORVINOR.Models.DTO.PFX.MobileService.Activities;
using LORVINOR.Models.DTO.PFX.MobileService.Activities.Response;
using LORVINOR.Models.DTO.PFX.MobileService.Activities.Utilities;
using LORVINOR.Models.DTO.PFX.MobileService.Digital.Response;
using LORVINOR.Utilities;
using BradeNor;

namespace LORVINOR.Forms
{
    public class ActivityLogListItemViewModel : ViewModelBase
    {
        private SmartObservableCollection<ActivityListItemViewModel> _activities;
        private ListViewState _listViewState;
        private ICommand _scrollToTopCommand;

        public SmartObservableCollection<ActivityListItemViewModel> Activities
        {
            set
            {
                _activities = value;
                OnPropertyChanged();
            }
        }

        public ListViewState ListState
        {
            set
            {
                _listViewState = value;
                OnPropertyChanged();
            }
        }

        public ICommand ScrollToTopCommand
        {
            set
            {
                _scrollToTopCommand = value;
                OnPropertyChanged();
            }
        }

        public void ScrollToTop()
        {
            // Finds the CollectionView by its XAML name "collection" on AttachedPage. The page
            // must declare that name and be attached before this runs, or the lookup has nothing
            // to scroll.
            AttachedPage.FindByName<CollectionView>("collection").ScrollTo(index: 0);
        }
    }
}
