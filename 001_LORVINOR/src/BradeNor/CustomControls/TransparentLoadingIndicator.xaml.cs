/*
 * Loading indicator subclass whose constructor only builds its markup.
 */
using LORVINOR.Forms;

namespace BradeNor.CustomControls;

public partial class TransparentLoadingIndicator : LoadingIndicator
{
    public TransparentLoadingIndicator()
    {
        InitializeComponent();
    }
}
