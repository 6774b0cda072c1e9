using LORVINOR.Core;

namespace BradeNor.Utils;

/// <summary>
/// Remembers, per member, which popups were shown: one closed or acted on stays away, one put off
/// ("remind me later") keeps the time it was put off.
/// </summary>
public partial class PopupShownHelper
{
    readonly string _userId;

    public PopupShownHelper(string userId) : this(DependencyContainer.Resolve<IKVPStoreService>())
    {
        _userId = userId;
    }

    string Key(PopupDetails.Location location) => $"popup_shown_{_userId ?? DependencyContainer.Resolve<IUserManager>().UserId}_{location}";

    public void PersistShown(PopupDetails.Location location, bool show = false) =>
        kvpStoreService.SetValue(Key(location), new PopupShownState(!show, DateTime.UtcNow));

    public bool WasShown(PopupDetails.Location location) => kvpStoreService.GetValue<PopupShownState>(Key(location))?.Closed == true;

    public DateTime? LastShownAt(PopupDetails.Location location) => kvpStoreService.GetValue<PopupShownState>(Key(location))?.At;

    record PopupShownState(bool Closed, DateTime At);
}

public static class PopupDetails
{
    public enum Location
    {
        ProfileBuilder,
        PersonalizeExperience
    }
}
