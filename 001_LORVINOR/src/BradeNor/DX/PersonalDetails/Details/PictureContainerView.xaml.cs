using LORVINOR.Core;
using LORVINOR.Core.ImageCaching;
using LORVINOR.Core.Services.Localization;
using LORVINOR.Forms;
using BradeNor.CustomControls;
using BradeNor.Dependency;
using BradeNor.ImageCaching;

namespace BradeNor.DX.PersonalDetails.Details;

public partial class PictureContainerView : ContentView
{
    public PictureContainerView()
    {
        // Builds the XAML tree; named child elements are null until this runs.
        InitializeComponent();
    }
}
