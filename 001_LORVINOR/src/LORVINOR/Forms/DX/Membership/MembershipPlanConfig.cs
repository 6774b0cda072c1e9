/*
 * Plain data holders for plan configuration. MembershipPlans groups an array of plan configs under
 * a country string, and MembershipPlanConfig holds one plan's raw strings, lists and a footnote
 * map. The setters store values as given, with no checks or change notification.
 * MembershipPlanViewModel and TabModel read type, descr, homeDescription and mounthFee from these
 * objects.
 */
using System.Collections.Generic;

namespace LORVINOR.Forms.DX.Membership
{
    public partial class MembershipPlans
    {
        private string _country;
        private MembershipPlanConfig[] _plans;

        public string country
        {
            get => _country;
            set { _country = value; }
        }

        public MembershipPlanConfig[] plans
        {
            get => _plans;
            set { _plans = value; }
        }
    }

    public partial class MembershipPlanConfig
    {
        private string _type;
        private string _homeDescription;
        private string _descr;
        /// <summary>
        /// The fee is kept as text. TabModel copies it unchanged into MembershipPlanPrice, so any
        /// formatting stays exactly as it arrives here.
        /// </summary>
        private string _mounthFee;
        private string[] _footnote;
        private string[] _amenities;
        private Dictionary<string, int> _amenitiesFootnote;

        /// <summary>
        /// This value is parsed case-insensitively into MembershipType by MembershipPlanViewModel,
        /// which also uses it verbatim as the plan title.
        /// </summary>
        public string type
        {
            get => _type;
            set { _type = value; }
        }

        public string homeDescription
        {
            get => _homeDescription;
            set { _homeDescription = value; }
        }

        public string descr
        {
            get => _descr;
            set { _descr = value; }
        }

        public string mounthFee
        {
            get => _mounthFee;
            set { _mounthFee = value; }
        }

        public string[] footnote
        {
            get => _footnote;
            set { _footnote = value; }
        }

        public string[] amenities
        {
            get => _amenities;
            set { _amenities = value; }
        }

        public Dictionary<string, int> amenities_footnote
        {
            get => _amenitiesFootnote;
            set { _amenitiesFootnote = value; }
        }
    }
}
