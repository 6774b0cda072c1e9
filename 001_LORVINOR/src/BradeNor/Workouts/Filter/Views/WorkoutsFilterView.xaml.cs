using CommunityToolkit.Maui.Converters;
using CommunityToolkit.Maui.Markup;
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Forms;
using LORVINOR.Forms.DX.Workouts;
using BradeNor.CustomControls;
using BradeNor.Resources.Fonts;
using BradeNor.Utils;
using BradeNor.Workouts.Utils;
using LORVINOR.Utilities;
using static CommunityToolkit.Maui.Markup.GridRowsColumns;

namespace BradeNor.Workouts.Filter.Views;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class WorkoutsFilterView : Grid
{
    /// <summary>
    /// Named child elements are usable only after this call.
    /// </summary>
    public WorkoutsFilterView() => InitializeComponent();
}
