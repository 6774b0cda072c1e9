
/*
 * Border subclass whose content is built from XAML when constructed.
 */
namespace BradeNor.DX.PersonalDetails.Details;

public partial class PicturePlaceholderView : Border
{
    public PicturePlaceholderView()
    {
        InitializeComponent();
    }
}
