using LORVINOR.Forms.DX.ClubInfo.ViewModels;

namespace LORVINOR.Forms;

public partial class DXCrowdMeter : ContentView
{
    DXCrowdMeterViewModel ViewModel => (DXCrowdMeterViewModel)BindingContext;

    /// <summary>
    /// The chart's columns, one a day.
    /// </summary>
    ColumnDefinitionCollection ColumnList => Root.ColumnDefinitions;
}
