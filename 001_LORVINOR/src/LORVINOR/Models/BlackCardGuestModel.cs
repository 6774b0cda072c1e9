using CommunityToolkit.Mvvm.ComponentModel;

namespace LORVINOR.Models
{
    /// <summary>
    /// A guest a Black Card member invited, with their guest pass: two guests are the same guest when
    /// their passes are.
    /// </summary>
    public class BlackCardGuestModel : ObservableObject
    {
        private bool _displayBarricade;
        private bool _isGuestLocked;

        /// <summary>
        /// The guest pass's code, which checks the guest in.
        /// </summary>
        public string Id { get; set; }

        public string FirstName { get; set; }

        public string LastName { get; set; }

        /// <summary>
        /// What kind of guest this is, in words.
        /// </summary>
        public string FriendlyTypeName { get; set; }

        public string NameWithType => $"{FirstName} {LastName} ({FriendlyTypeName})";

        /// <summary>
        /// True until the guest has accepted the invitation.
        /// </summary>
        public bool IsGuestLocked
        {
            get => _isGuestLocked;
            set => SetProperty(ref _isGuestLocked, value);
        }

        /// <summary>
        /// True while the guest pass is locked: the member unlocks it before the guest can check in.
        /// </summary>
        public bool DisplayBarricade
        {
            get => _displayBarricade;
            set => SetProperty(ref _displayBarricade, value);
        }

        public bool CanTapGuestPass { get; set; } = true;

        public bool CanSendInvite { get; set; }

        public override bool Equals(object obj) => obj is BlackCardGuestModel other && other.Id == Id;

        public override int GetHashCode() => Id?.GetHashCode() ?? 0;
    }

    /// <summary>
    /// The invitation a member shares with a new guest.
    /// </summary>
    public class GuestInvitation
    {
        public string Url { get; set; }
    }
}
