/*
 * Collects what a caller chooses for one pop-up: title, formatted message, icon and image, two
 * buttons with texts and callbacks, how it may be dismissed, layout values and analytics names.
 * Each property reads and writes its own backing field and nothing else. Values are not checked
 * and no property depends on another. The object holds no logic; whatever code shows the pop-up
 * reads these values.
 */
using System;
using LORVINOR.Core;
using LORVINOR.Forms.DX.CustomControls;

namespace BradeNor
{
    /// <summary>
    /// Settings bag for a pop-up dialog; properties keep their field defaults until set.
    /// </summary>
    public class DXPopupOptionModel
    {
        private string _title;
        public string Title { get => _title; set => _title = value; }

        private FormattedString _message;
        public FormattedString Message { get => _message; set => _message = value; }

        private Color _iconColor;
        public Color IconColor { get => _iconColor; set => _iconColor = value; }

        private ImageSource _svgResourcePath;
        public ImageSource SvgResourcePath { get => _svgResourcePath; set => _svgResourcePath = value; }

        /// <summary>
        /// Null until set, and nothing here checks whether a callback is present before it is used.
        /// </summary>
        private Action _primaryButtonCallback;
        public Action PrimaryButtonCallback { get => _primaryButtonCallback; set => _primaryButtonCallback = value; }

        private Action _secondaryButtonCallback;
        public Action SecondaryButtonCallback { get => _secondaryButtonCallback; set => _secondaryButtonCallback = value; }

        /// <summary>
        /// Null until set, and no text is supplied here for the primary button.
        /// </summary>
        private String _primaryButtonText = null;
        public string PrimaryButtonText { get => _primaryButtonText; set => _primaryButtonText = value; }

        private string _secondButtonText = null;
        public string SecondButtonText { get => _secondButtonText; set => _secondButtonText = value; }

        private bool _hideCloseButton;
        public bool HideCloseButton { get => _hideCloseButton; set => _hideCloseButton = value; }

        private bool _ignoreClickOutside;
        public bool IgnoreClickOutside { get => _ignoreClickOutside; set => _ignoreClickOutside = value; }

        /// <summary>
        /// One of only two flags that start true, the other being IsPrimaryButtonVisible; the
        /// remaining boolean options start false.
        /// </summary>
        private bool _hidesNavigationBar = true;
        public bool HidesNavigationBar { get => _hidesNavigationBar; set => _hidesNavigationBar = value; }

        private bool _showConfettiLayout;
        public bool ShowConfettiLayout { get => _showConfettiLayout; set => _showConfettiLayout = value; }

        private bool _isPrimaryButtonVisible = true;
        public bool IsPrimaryButtonVisible { get => _isPrimaryButtonVisible; set => _isPrimaryButtonVisible = value; }

        /// <summary>
        /// 1.28 is only the starting value; the setter stores any double without checks, including
        /// zero or a negative number.
        /// </summary>
        private double _lineHeight = 1.28;
        public double LineHeight { get => _lineHeight; set => _lineHeight = value; }

        private string _analyticsNameForPrimaryCommand;
        /// <summary>
        /// Has its own field, separate from AnalyticsNameGAForPrimaryCommand, so setting one leaves
        /// the other null.
        /// </summary>
        [Obsolete("Please use AnalyticsNameGAForPrimaryCommand instead. When no any using of this parameter, rename AnalyticsNameGAForPrimaryCommand to AnalyticsNameForPrimaryCommand")]
        public string AnalyticsNameForPrimaryCommand { get => _analyticsNameForPrimaryCommand; set => _analyticsNameForPrimaryCommand = value; }

        private string _analyticsNameForSecondaryCommand;
        /// <summary>
        /// Likewise kept apart from AnalyticsNameGAForSecondaryCommand; each must be set on its
        /// own.
        /// </summary>
        [Obsolete("Please use AnalyticsNameGAForSecondaryCommand instead. When no any using of this parameter, rename AnalyticsNameGAForSecondaryCommand to AnalyticsNameForSecondaryCommand")]
        public string AnalyticsNameForSecondaryCommand { get => _analyticsNameForSecondaryCommand; set => _analyticsNameForSecondaryCommand = value; }

        private string _analyticsNameGAForPrimaryCommand;
        public string AnalyticsNameGAForPrimaryCommand { get => _analyticsNameGAForPrimaryCommand; set => _analyticsNameGAForPrimaryCommand = value; }

        private string _analyticsNameGAForSecondaryCommand;
        public string AnalyticsNameGAForSecondaryCommand { get => _analyticsNameGAForSecondaryCommand; set => _analyticsNameGAForSecondaryCommand = value; }

        private string _screenNameForTracking;
        public string ScreenNameForTracking { get => _screenNameForTracking; set => _screenNameForTracking = value; }

        private string _screenCategoryForTracking;
        public string ScreenCategoryForTracking { get => _screenCategoryForTracking; set => _screenCategoryForTracking = value; }

        /// <summary>
        /// Stored apart from ScreenNameForTracking, and neither value is copied into the other.
        /// </summary>
        private string _screenNameForTrackingGA;
        public string ScreenNameForTrackingGA { get => _screenNameForTrackingGA; set => _screenNameForTrackingGA = value; }

        /// <summary>
        /// Null until a caller sets it.
        /// </summary>
        private AnalyticsProperties _trackingScreenProperties = null;
        public AnalyticsProperties TrackingScreenProperties { get => _trackingScreenProperties; set => _trackingScreenProperties = value; }

        /// <summary>
        /// Column unless a caller picks another dialog type.
        /// </summary>
        private DialogType _dialogType = DialogType.Column;
        public DialogType DialogType { get => _dialogType; set => _dialogType = value; }

        /// <summary>
        /// A string with two floats, starting as an empty string and two zeros. A value tuple
        /// returned by a property is a copy, so a caller cannot assign MessageSubscript.Item1
        /// directly and must set a whole new tuple, for example ("x", 1f, 2f).
        /// </summary>
        private (string, float, float) _messageSubscript = ("", 0.0f, 0.0f);
        public (string, float, float) MessageSubscript { get => _messageSubscript; set => _messageSubscript = value; }

        /// <summary>
        /// Same shape and starting value as MessageSubscript, but kept in its own field, so the two
        /// are independent.
        /// </summary>
        private (string, float, float) _titleSubscript = ("", 0.0f, 0.0f);
        public (string, float, float) TitleSubscript { get => _titleSubscript; set => _titleSubscript = value; }

        /// <summary>
        /// Off hides the second button even when it has a text.
        /// </summary>
        public bool HasNegativeButton { get; set; } = true;

        /// <summary>
        /// Called once when the popup closes, with the button the member chose.
        /// </summary>
        public Action<DialogResult> OnDismissAction { get; set; }
    }
}
