using LORVINOR.Forms;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

using BradeNor.CustomControls;

namespace BradeNor.Debug.FeatureToggles;

public partial class FeatureTogglesPage : ContentPageBase
{
    public FeatureTogglesPage()
    {
        InitializeComponent();
        BindingContext = new FeatureTogglesViewModel();
    }
}
