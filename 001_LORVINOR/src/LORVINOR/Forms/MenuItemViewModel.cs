/*
 * Holds the bindable state of one menu row: its label, the LinkAction it triggers, a notification
 * count, and a right-side icon with its automation id. Every setter passes its backing field to
 * the base class SetProperty, and the nested LinkAction enum is the same type MenuItem stores,
 * reached through its static import of this class.
 */
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Forms.DX;
using System;
using System.Text.Json;

namespace LORVINOR.Forms
{
    public partial class MenuItemViewModel : NotifyPropertyChanged, IExtendedCommandAnalyticsPropertySource
    {
        private Microsoft.Maui.Controls.ImageSource _rightIconSourceProperty;
        private string _rightIconAutomationId;
        private string _text;
        private LinkAction _action;
        private int _notificationsAmount;

        public string Text
        {
            get => _text;
            set => SetProperty(ref _text, value);
        }

        /// <summary>
        /// Set-only, so a binding or caller can assign an icon, but nothing can read it back
        /// through this property.
        /// </summary>
        public Microsoft.Maui.Controls.ImageSource RightIconSourceProperty
        {
            set => SetProperty(ref _rightIconSourceProperty, value);
        }

        public string RightIconAutomationId
        {
            set => SetProperty(ref _rightIconAutomationId, value);
        }

        public LinkAction Action
        {
            get => _action;
            set => SetProperty(ref _action, value);
        }

        public int NotificationsAmount
        {
            get => _notificationsAmount;
            set => SetProperty(ref _notificationsAmount, value);
        }

        /// <summary>
        /// Members take implicit values by position from zero, so inserting or reordering them
        /// changes the integer behind each existing name.
        /// </summary>
        public enum LinkAction
        {
            MyMembership,
            TermsOfUse,
            AppSupport,
            ClubSupport,
            Privacy,
            Debug,
            FindAClub,
            FavoriteClubs,
            Faq,
            CheckInHistory,
            ClubCapacity,
            ClubDetails,
            DXPersonalDetails,
            ActivityHistory,
            LinkMyGymMembership,
            PFClasses,
            PFCuts,
            BillingInfoAndBalance,
            Default,
            JoinClub,
            OpenProductBrowsing,
            OpenMessagesCenter,
            OpenPerks,
            OpenReferAFriend,
            OpenActiveContract,
            OpenAccountDetails,
            OpenAccountDetailsPendingOrdersOnly,
        }
    }
}
