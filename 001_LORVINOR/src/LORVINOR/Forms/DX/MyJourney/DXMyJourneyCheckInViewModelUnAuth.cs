using LORVINOR.Forms.DX.MyJourney;
using LORVINOR.Core;
using LORVINOR.Core.Services;
using LORVINOR.Models;
using BradeNor;
using BradeNor.Services;

namespace LORVINOR.Forms.DX.MyJourney;

public partial class DXMyJourneyCheckInViewModelUnAuth : DXMyJourneyCheckInViewModelBase
{
    /// <summary>
    ///  Call when page is appeared and will not called until page is completely disappeared from
    ///  the screen
    /// </summary>
    public override void PageAppearing()
    {
        // Data is repopulated on every appearance.
        base.PageAppearing();

        RunSafeAsyncTask(async () =>
        {
            await PopulateData();
        });
    }
}
