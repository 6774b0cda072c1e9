using System;
using LORVINOR.Core;
using LORVINOR.Forms.DX.CustomControls;

namespace BradeNor
{
    /// <summary>
    /// Settings bag for a pop-up dialog; all properties are write-only and keep their field
    /// defaults until set.
    /// </summary>
    public class DXPopupOptionModel
    {
        private string _title;
        public string Title { set => _title = value; }

        private FormattedString _message;
        public FormattedString Message { set => _message = value; }

        private Color _iconColor;
        public Color IconColor { set => _iconColor = value; }

        private ImageSource _svgResourcePath;
        public ImageSource SvgResourcePath { set => _svgResourcePath = value; }

        private Action _primaryButtonCallback;
        public Action PrimaryButtonCallback { set => _primaryButtonCallback = value; }

        private Action _secondaryButtonCallback;
        public Action SecondaryButtonCallback { set => _secondaryButtonCallback = value; }

        private String _primaryButtonText = null;
        public string PrimaryButtonText { set => _primaryButtonText = value; }

        private string _secondButtonText = null;
        public string SecondButtonText { set => _secondButtonText = value; }

        private bool _hideCloseButton;
        public bool HideCloseButton { set => _hideCloseButton = value; }

        private bool _ignoreClickOutside;
        public bool IgnoreClickOutside { set => _ignoreClickOutside = value; }

        /// <summary>
        /// Defaults to true, so the navigation bar is hidden unless a caller sets this to false.
        /// </summary>
        private bool _hidesNavigationBar = true;
        public bool HidesNavigationBar { set => _hidesNavigationBar = value; }

        private bool _showConfettiLayout;
        public bool ShowConfettiLayout { set => _showConfettiLayout = value; }

        /// <summary>
        /// Defaults to true; the primary button shows unless turned off.
        /// </summary>
        private bool _isPrimaryButtonVisible = true;
        public bool IsPrimaryButtonVisible { set => _isPrimaryButtonVisible = value; }

        /// <summary>
        /// Line height multiplier for the message, 1.28 unless set.
        /// </summary>
        private double _lineHeight = 1.28;
        public double LineHeight { set => _lineHeight = value; }

        private string _analyticsNameForPrimaryCommand;
        [Obsolete("Please use AnalyticsNameGAForPrimaryCommand instead. When no any using of this parameter, rename AnalyticsNameGAForPrimaryCommand to AnalyticsNameForPrimaryCommand")]
        public string AnalyticsNameForPrimaryCommand { set => _analyticsNameForPrimaryCommand = value; }

        private string _analyticsNameForSecondaryCommand;
        [Obsolete("Please use AnalyticsNameGAForSecondaryCommand instead. When no any using of this parameter, rename AnalyticsNameGAForSecondaryCommand to AnalyticsNameForSecondaryCommand")]
        public string AnalyticsNameForSecondaryCommand { set => _analyticsNameForSecondaryCommand = value; }

        /// <summary>
        /// These GA-suffixed names sit beside the obsolete ones above; new callers should set
        /// these.
        /// </summary>
        private string _analyticsNameGAForPrimaryCommand;
        public string AnalyticsNameGAForPrimaryCommand { set => _analyticsNameGAForPrimaryCommand = value; }

        private string _analyticsNameGAForSecondaryCommand;
        public string AnalyticsNameGAForSecondaryCommand { set => _analyticsNameGAForSecondaryCommand = value; }

        private string _screenNameForTracking;
        public string ScreenNameForTracking { set => _screenNameForTracking = value; }

        private string _screenCategoryForTracking;
        public string ScreenCategoryForTracking { set => _screenCategoryForTracking = value; }

        private string _screenNameForTrackingGA;
        public string ScreenNameForTrackingGA { set => _screenNameForTrackingGA = value; }

        private AnalyticsProperties _trackingScreenProperties = null;
        public AnalyticsProperties TrackingScreenProperties { set => _trackingScreenProperties = value; }

        /// <summary>
        /// Regular unless a caller picks another dialog type.
        /// </summary>
        private DialogType _dialogType = DialogType.Regular;
        public DialogType DialogType { set => _dialogType = value; }

        /// <summary>
        /// Tuple of text and two floats; the default is an empty string with both numbers at zero.
        /// </summary>
        private (string, float, float) _messageSubscript = ("", 0.0f, 0.0f);
        public (string, float, float) MessageSubscript { set => _messageSubscript = value; }

        /// <summary>
        /// Same tuple shape and default as the message subscript, applied to the title.
        /// </summary>
        private (string, float, float) _titleSubscript = ("", 0.0f, 0.0f);
        public (string, float, float) TitleSubscript { set => _titleSubscript = value; }
    }
}
