using CommunityToolkit.Mvvm.Messaging;
using LORVINOR.Foundation;
using LORVINOR.Utilities;
using BradeNor;

namespace LORVINOR.Forms
{
    public class HugeWorkoutFilterGroupBoxViewModel : BindableObject
    {
        /// <summary>
        /// The constructor arguments are not stored, so the properties keep their defaults until
        /// they are set afterwards.
        /// </summary>
        public HugeWorkoutFilterGroupBoxViewModel(List<HugeFilterChipViewModel> items, GroupType groupType, string screenName)
        {
        }
        public GroupType FiltersGroupType { get; set; }
        public string Title { get; set; }
        public bool IsExpanded { get; set; } = false;
        public List<HugeFilterChipViewModel> AllItems { get; set; }

        public SmartObservableCollection<HugeFilterChipViewModel> FilterItems { get; set; }

        public int MaxColumnCount { get; set; }

        private void TrackExpandEvent()
        {
            // Removes every messenger registration this object holds, not just one.
            WeakReferenceMessenger.Default.UnregisterAll(this);
        }
    }
}
