/*
 * Content view whose constructor builds its layout and children from XAML markup.
 */
using LORVINOR.Core;
using LORVINOR.Forms;
using BradeNor.CustomControls;

namespace BradeNor.DX.PersonalDetails.Details;

public partial class PictureContainerView : ContentView
{
    public PictureContainerView()
    {
        InitializeComponent();
    }
}
