using System;

namespace BradeNor
{
    /// <summary>
    /// Settings bag for a tooltip; every property is write-only, so values can be set but only read
    /// from within the class.
    /// </summary>
    public class DXTooltipOptionModel
    {
        private string _title;
        public string Title { set => _title = value; }

        private string _description;
        public string Description { set => _description = value; }

        private View _anchorView;
        public View AnchorView { set => _anchorView = value; }

        private View _clickView;
        public View ClickView { set => _clickView = value; }

        private double _width = 259;
        /// <summary>
        /// Width is stored with both flip insets added, read at set time: 259 plus 2 × 17 gives
        /// 293. Set FlipInset before Width or the old inset is used.
        /// </summary>
        public double Width { set => _width = value + 2 * _flipInset; }

        private double _flipInset = 17;
        public double FlipInset { set => _flipInset = value; }

        private ImageSource _imageSource = null;
        public ImageSource ImageSource { set => _imageSource = value; }

        private bool _isTooltipCentered = false;
        public bool IsTooltipCentered { set => _isTooltipCentered = value; }

        private Action _closeTooltipButtonCallback;
        public Action CloseTooltipButtonCallback { set => _closeTooltipButtonCallback = value; }
    }
}
