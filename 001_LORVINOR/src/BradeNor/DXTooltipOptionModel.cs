/*
 * Holds the settings for one tooltip: title and description, the view it points at and the view
 * that opens it, width and flip inset, an optional image, whether it is centred, and a close
 * callback.
 */
using System;

namespace BradeNor
{
    /// <summary>
    /// Settings bag for a tooltip.
    /// </summary>
    public class DXTooltipOptionModel
    {
        private string _title;
        public string Title { get => _title; set => _title = value; }

        private string _description;
        public string Description { get => _description; set => _description = value; }

        private View _anchorView;
        public View AnchorView { get => _anchorView; set => _anchorView = value; }

        private View _clickView;
        public View ClickView { get => _clickView; set => _clickView = value; }

        private double _width = 259;
        /// <summary>
        /// The setter adds twice the current FlipInset to the given value, so with the inset of 17,
        /// setting 259 stores 293. The 259 in the initializer skips this step. Set FlipInset before
        /// Width, or the old inset is used.
        /// </summary>
        public double Width { get => _width; set => _width = value + 2 * _flipInset; }

        private double _flipInset = 17;
        public double FlipInset { get => _flipInset; set => _flipInset = value; }

        private ImageSource _imageSource = null;
        public ImageSource ImageSource { get => _imageSource; set => _imageSource = value; }

        private bool _isTooltipCentered = false;
        public bool IsTooltipCentered { get => _isTooltipCentered; set => _isTooltipCentered = value; }

        private Action _closeTooltipButtonCallback;
        public Action CloseTooltipButtonCallback { get => _closeTooltipButtonCallback; set => _closeTooltipButtonCallback = value; }

        /// <summary>
        /// A view shown under the description.
        /// </summary>
        public View Content { get; set; }
    }
}
