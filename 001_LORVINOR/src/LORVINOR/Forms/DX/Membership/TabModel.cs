/*
 * A plan view model shown as a selectable tab, adding a price, a title, an index and a selection
 * state. Setting IsSelected is the only path here that changes the tab colours: it stores the
 * flag, then SetTabState picks colours from the inherited plan styling and raises change
 * notifications. The base colours therefore need to be assigned before IsSelected is first set, or
 * the tab takes null values.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace LORVINOR.Forms.DX.Membership
{
    public partial class TabModel : MembershipPlanViewModel, INotifyPropertyChanged
    {
        private int _index;
        private string _membershipPlanPrice;
        private string _membershipTitle;
        private Brush _tabBackgroundColor;
        private Color _tabTextColor;
        private bool _isSelected;

        public TabModel(MembershipPlanConfig planConfig) : base(planConfig)
        {
            // The base constructor has already set Title from the config type, so the tab title
            // repeats that raw string.
            MembershipTitle = Title;
            MembershipPlanPrice = planConfig.mounthFee;
        }

        public int Index
        {
            get => _index;
            // Only code inside TabModel can set this index, so it stays 0 unless the class assigns
            // it.
            private set => _index = value;
        }

        public string MembershipPlanPrice
        {
            get => _membershipPlanPrice;
            // These setters raise no notification; only SetTabState does.
            set => _membershipPlanPrice = value;
        }

        public string MembershipTitle
        {
            get => _membershipTitle;
            set => _membershipTitle = value;
        }

        public Color TabTextColor
        {
            get => _tabTextColor;
            set => _tabTextColor = value;
        }

        public Brush TabBackgroundColor
        {
            get => _tabBackgroundColor;
            set => _tabBackgroundColor = value;
        }

        public bool IsSelected
        {
            get => _isSelected;
            set
            {
                // Assigning the same value again still reruns SetTabState and raises all three
                // notifications, because there is no equality check.
                _isSelected = value;
                SetTabState(_isSelected);
            }
        }

        public event PropertyChangedEventHandler? PropertyChanged;

        protected virtual void OnPropertyChanged([CallerMemberName] string? propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// A selected tab takes the plan's own colours; the others show as plain.
        /// </summary>
        private void SetTabState(bool isSelected)
        {
            TabBackgroundColor = isSelected ? TabBackground : Brush.Transparent;
            TabTextColor = isSelected ? TitleColor : TextColor;
            // Notifications go out only after both colours are updated, so a listener never sees a
            // tab that is only half switched.
            OnPropertyChanged(nameof(TabBackgroundColor));
            OnPropertyChanged(nameof(TabTextColor));
            OnPropertyChanged(nameof(IsSelected));
        }
    }
}
