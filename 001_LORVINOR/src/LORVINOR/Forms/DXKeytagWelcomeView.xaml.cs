/*
 * Shows the keytag welcome greeting through bindable properties. Changes to MembershipType,
 * ClubName or WelcomeText all lead to text updates. A free day pass replaces WelcomeText with a
 * single span naming the club; other membership types rewrite the first span with the guest or
 * user greeting from Texts.
 */
using LORVINOR.Core.Constants;
using CommunityToolkit.Mvvm.Input;

namespace LORVINOR.Forms
{
    public partial class DXKeytagWelcomeView : VerticalStackLayout
    {

        /// <summary>
        /// MembershipChangedHandler runs whenever this property takes a new value.
        /// </summary>
        public static readonly BindableProperty MembershipTypeProperty = BindableProperty.Create(
            nameof(MembershipType), typeof(KeytagMembershipType?), typeof(DXKeytagWelcomeView),
            propertyChanged: MembershipChangedHandler);

        public static readonly BindableProperty NameProperty = BindableProperty.Create(
            nameof(Name), typeof(string), typeof(DXKeytagWelcomeView));

        public static readonly BindableProperty TextColorProperty = BindableProperty.Create(
            nameof(TextColor), typeof(Color), typeof(DXKeytagWelcomeView));

        public static readonly BindableProperty MembershipTextProperty = BindableProperty.Create(
            nameof(MembershipText), typeof(string), typeof(DXKeytagWelcomeView));

        public static readonly BindableProperty WelcomeTextProperty = BindableProperty.Create(
            nameof(WelcomeText), typeof(FormattedString), typeof(DXKeytagWelcomeView), propertyChanged: WelcomeTextChanged);

        /// <summary>
        /// A ClubName change rebuilds the day pass text, because that text embeds the club name.
        /// </summary>
        public static readonly BindableProperty ClubNameProperty = BindableProperty.Create(
            nameof(ClubName), typeof(string), typeof(DXKeytagWelcomeView), propertyChanged: ClubNamePropertyChanged);

        public KeytagMembershipType? MembershipType
        {
            get => (KeytagMembershipType?)GetValue(MembershipTypeProperty);
            set => SetValue(MembershipTypeProperty, value);
        }

        public string Name
        {
            set => SetValue(NameProperty, value);
        }

        public Color TextColor
        {
            set => SetValue(TextColorProperty, value);
        }

        public string MembershipText
        {
            set => SetValue(MembershipTextProperty, value);
        }

        public FormattedString WelcomeText
        {
            get => (FormattedString)GetValue(WelcomeTextProperty);
            set => SetValue(WelcomeTextProperty, value);
        }

        public string ClubName
        {
            get => (string)GetValue(ClubNameProperty);
            set => SetValue(ClubNameProperty, value);
        }

        /// <summary>
        /// Rewrites only the first span of an existing WelcomeText, except for day pass, whose
        /// welcome text is rebuilt. First() throws when there are
        /// no spans, and unmatched types set the text to null.
        /// </summary>
        static void MembershipChangedHandler(BindableObject bindable, object oldValue, object newValue)
        {
            // Nothing happens before a WelcomeText exists. Once WelcomeText is set,
            // WelcomeTextChanged applies the current membership type.
            if (bindable is not DXKeytagWelcomeView keytag || keytag.WelcomeText is null)
                return;

            if (keytag.MembershipType == KeytagMembershipType.FreeDayPass)
            {
                keytag.SetDayPassWelcomeText();
                return;
            }

            // Guest black card types get the guest greeting; Classic, BlackCard and HSSP types get
            // the user greeting.
            var text = keytag.WelcomeText.Spans.First().Text = keytag.MembershipType switch
            {
                KeytagMembershipType.BlackCardGuest or KeytagMembershipType.ViewBlackCardGuest or KeytagMembershipType.BlackCardGuestWithDayPass => Texts.DXKeytag_Guest_textGreeting,
                KeytagMembershipType.Classic or KeytagMembershipType.ClassicPlus or KeytagMembershipType.BlackCard or KeytagMembershipType.BlackCardPlus or KeytagMembershipType.ClassicWithBlackCardGuest => Texts.DXKeytag_User_textGreeting,
                KeytagMembershipType.HSSP2024 or KeytagMembershipType.BlackCardGuestWithHssp2024 => Texts.DXKeytag_User_textGreeting,
                KeytagMembershipType.FreeDayPass => Texts.DXKeytag_User_textGreeting,
                _ => null
            };
        }

        static void ClubNamePropertyChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is not DXKeytagWelcomeView keytagView)
                return;

            // Runs for every membership type; for types other than day pass it only rewrites the
            // first span.
            keytagView.SetDayPassWelcomeText();
        }

        static void WelcomeTextChanged(BindableObject bindable, object oldValue, object newValue)
        {
            if (bindable is not DXKeytagWelcomeView keytagView)
                return;

            keytagView.SetDayPassWelcomeText();
        }

        private void SetDayPassWelcomeText()
        {
            if (MembershipType == KeytagMembershipType.FreeDayPass)
            {
                var dayPassText = $"This {ClubName} Day Pass is for limited-time access. Unlock your extended Day Pass experience with a full VelleNia membership.";
                // Assigning WelcomeText below raises WelcomeTextChanged, which calls this method
                // again. This equality check makes that second call return instead of rebuilding
                // again and again.
                if (WelcomeText?.Spans.FirstOrDefault()?.Text == dayPassText)
                    return;

                // The old FormattedString is replaced entirely, so any other spans are dropped.
                WelcomeText = new FormattedString
                {
                    Spans =
                    {
                        new Span() 
                        { 
                            // The font size is the PFGreetingText style's FontSize, passed through
                            // DeviceHelper.DeviceFontSize.
                            Text = dayPassText,
                            FontSize = (double)DeviceHelper.DeviceFontSize(ResourceLibrary.FromStyle("PFGreetingText").FontSize) 
                        }
                    }
                };
            }
            else if (WelcomeText?.Spans.FirstOrDefault() is { } span)
            {
                // Only the first span's text changes. Types not listed, including a null
                // MembershipType, set it to null.
                var text = span.Text = MembershipType switch
                {
                    KeytagMembershipType.BlackCardGuest or KeytagMembershipType.ViewBlackCardGuest or KeytagMembershipType.BlackCardGuestWithDayPass => Texts.DXKeytag_Guest_textGreeting,
                    KeytagMembershipType.Classic or KeytagMembershipType.ClassicPlus or KeytagMembershipType.BlackCard or KeytagMembershipType.BlackCardPlus or KeytagMembershipType.ClassicWithBlackCardGuest => Texts.DXKeytag_User_textGreeting,
                    KeytagMembershipType.HSSP2024 or KeytagMembershipType.BlackCardGuestWithHssp2024 => Texts.DXKeytag_User_textGreeting,
                    _ => null
                };
            }
        }

        public DXKeytagWelcomeView()
        {
            InitializeComponent();
        }
    }
}
