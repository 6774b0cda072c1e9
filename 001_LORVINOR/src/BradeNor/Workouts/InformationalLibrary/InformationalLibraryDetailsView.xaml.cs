using CommunityToolkit.Maui.Markup;
using CommunityToolkit.Maui.Converters;
using LORVINOR.Core;
using LORVINOR.Core.ApiClient;
using LORVINOR.Core.RealmDB.Entities;
using BradeNor.CustomControls;
using BradeNor.Utils;
using LORVINOR.Utilities;
using LORVINOR.Forms;
using BradeNor.ViewModels;
using Microsoft.Maui.Controls.Xaml;
using static CommunityToolkit.Maui.Markup.GridRowsColumns;

namespace BradeNor.Workouts.InformationalLibrary;

[XamlCompilation(XamlCompilationOptions.Compile)]
public partial class InformationalLibraryDetailsView : Grid
{
    /// <summary>
    /// Builds the element tree declared in the companion XAML; named elements exist only after this
    /// call returns.
    /// </summary>
    public InformationalLibraryDetailsView() => InitializeComponent();
}
