using BradeNor.Resources;

namespace LORVINOR.Forms.SubscriptionInfo
{
    /// <summary>
    /// How the subscription dialog is shown.
    /// </summary>
    public enum SubscriptionViewTags
    {
        PIYA = 1
    }

    /// <summary>
    /// Why the member is offered to become a member of a higher plan.
    /// </summary>
    public enum WhyBecomeMemberType
    {
        AutoTaipAfterTrial
    }

    /// <summary>
    /// An offer as the subscription dialog shows it: its name, what it includes and its price.
    /// </summary>
    public class DotwModel : LORVINOR.Forms.DX.NotifyPropertyChanged
    {
        private string _price;

        public string Title { get; set; }

        public List<string> Benefits { get; set; } = new();

        public string Price
        {
            get => _price;
            set => SetProperty(ref _price, value);
        }
    }

    /// <summary>
    /// What the member should know about a subscription before taking it.
    /// </summary>
    public class SubscriptionInfoReadFAQViewModel
    {
        public IReadOnlyList<string> Items { get; } = [Strings.ActionDoesNotCancelYourMembership, Strings.ToCancelMembershipContactYourLocalClub];
    }
}
