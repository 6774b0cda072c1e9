/*
 * Groups the filter chips of one GroupType under a title, which is the group type's display text.
 * The constructor keeps the given list as AllItems and also builds a SmartObservableCollection
 * from the same items as FilterItems for binding. Only the constructor sets these values, and none
 * of the auto-properties notify on change.
 */
using CommunityToolkit.Mvvm.Messaging;
using LORVINOR.Core.Extensions;
using LORVINOR.Utilities;
using BradeNor;

namespace LORVINOR.Forms
{
    public class HugeWorkoutFilterGroupBoxViewModel : BindableObject
    {
        public HugeWorkoutFilterGroupBoxViewModel(List<HugeFilterChipViewModel> items, GroupType groupType, string screenName)
        {
            FiltersGroupType = groupType;
            Title = groupType.GetDisplayText();
            AllItems = items;
            FilterItems = new SmartObservableCollection<HugeFilterChipViewModel>(items);
        }
        public GroupType FiltersGroupType { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// A group starts collapsed; changing this later raises no notification.
        /// </summary>
        public bool IsExpanded { get; set; } = false;
        public List<HugeFilterChipViewModel> AllItems { get; set; }

        public SmartObservableCollection<HugeFilterChipViewModel> FilterItems { get; set; }

        public int MaxColumnCount { get; set; }

        private void TrackExpandEvent()
        {
            // Removes every registration this instance holds on the default
            // WeakReferenceMessenger.
            WeakReferenceMessenger.Default.UnregisterAll(this);
        }
    }
}
