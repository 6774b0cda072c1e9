/*
 * Turns one MembershipPlanConfig into display values for a membership plan. The constructor copies
 * the type, description and home description from the config and parses the type into
 * MembershipType. The brush, colour and arrow image properties stay null until whoever builds the
 * object assigns them. None of the setters raise change notifications, so values should be in
 * place before the object is bound.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LORVINOR.Core;
using BradeNor.Resources;
using System.Runtime.CompilerServices;

namespace LORVINOR.Forms.DX.Membership
{
    public partial class MembershipPlanViewModel
    {
        /// <summary>
        /// Shared by every instance and subclass, this is taken from
        /// LocalizationResourceManager.Instance once, when the type is initialised.
        /// </summary>
        protected static ILocalizationResourceManager Localization = LocalizationResourceManager.Instance;

        #region Fields
        private MembershipType _planType;
        private string _title;
        private string _descr;
        private string _homeDescription;
        /// <summary>
        /// TabModel reads TabBackground, TitleColor and TextColor from these fields whenever its
        /// selection changes.
        /// </summary>
        private Brush _backgroundColor;
        private Brush _tabBackgroundColor;
        private Color _borderColor;
        private Color _titleColor;
        private Color _textColor;
        private ImageSource _rightArrow;
        private Color _priceColor;

        public MembershipType PlanType
        {
            get => _planType;
            set => _planType = value;
        }

        public string Title
        {
            get => _title;
            set => _title = value;
        }

        public string Descr
        {
            get => _descr;
            set => _descr = value;
        }

        public string HomeDescription
        {
            get => _homeDescription;
            set => _homeDescription = value;
        }

        public Brush MemberBackground
        {
            get => _backgroundColor;
            set => _backgroundColor = value;
        }

        public Brush TabBackground
        {
            get => _tabBackgroundColor;
            set => _tabBackgroundColor = value;
        }

        public Color BorderColor
        {
            get => _borderColor;
            set => _borderColor = value;
        }

        public Color TitleColor
        {
            get => _titleColor;
            set => _titleColor = value;
        }

        public Color TextColor
        {
            get => _textColor;
            set => _textColor = value;
        }

        public ImageSource RightArrow
        {
            get => _rightArrow;
            set => _rightArrow = value;
        }

        public Color PriceColor
        {
            get => _priceColor;
            set => _priceColor = value;
        }
        #endregion

        public MembershipPlanViewModel(MembershipPlanConfig planConfig)
        {
            // Matching ignores case, and a numeric string such as "3" also parses, even to a value
            // with no named member. Null, or any other string naming no member, falls back to
            // MembershipType.Unknown.
            PlanType = Enum.TryParse<MembershipType>(planConfig.type, true, out var planType) ? planType : MembershipType.Unknown;
            // Title keeps the raw config string rather than the parsed enum name, so its casing
            // and any unknown value appear as written in the config.
            Title = planConfig.type;
            Descr = planConfig.descr;
            HomeDescription = planConfig.homeDescription;
        }
    }

}
