using LORVINOR.Core;

namespace LORVINOR.Forms.DX.MyJourney;

public abstract partial class DXMyJourneyMainViewModelBase
{
    protected readonly IUserManager _userManager = MauiProgram.Services.GetRequiredService<IUserManager>();

    /// <summary>
    /// Raised once the journey is first initialized, with its sections' view models in place.
    /// </summary>
    public event Action<DXMyJourneyMainViewModelBase> Initialized;

    protected override async Task Initialize()
    {
        await base.Initialize();
        Initialized?.Invoke(this);
    }
}
