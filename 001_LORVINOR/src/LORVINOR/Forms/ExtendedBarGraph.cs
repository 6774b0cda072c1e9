/*
 * ProgressBar subtype with settable properties for vertical orientation, three gradient colours
 * and CornreRadius, while keeping the ProgressBar's own Progress value.
 */
namespace LORVINOR.Forms
{
    public class ExtendedBarGraph : ProgressBar
    {
        public bool IsVertical
        {
            set { }
        }

        public Color GradientStart
        {
            set { }
        }

        public Color GradientMiddle
        {
            set { }
        }

        public Color GradientEnd
        {
            set { }
        }

        public int CornreRadius
        {
            set { }
        }

        public ExtendedBarGraph()
        {
        }
    }
}
