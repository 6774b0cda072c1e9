/*
 * Shared state of the club capacity section: bindable text and visibility flags, the crowd meter
 * data, and the commands for the keytag and the club. The crowd meter types are plain data
 * holders. CrowdMeterColorCommand gives five colours, each built on first use.
 */
using LORVINOR.Core;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels;

public partial class DXClubCapacitySectionViewModelBase
{
    /// <summary>
    /// Backing fields, written only through the properties below and their SetProperty calls.
    /// </summary>
    private CrowdMeterData _crowdMeterData;
    private string _maxCountText;
    private bool _isUpdatedTextVisible;
    private bool _isLoadingCapacityVisible;
    private bool _isUpdatedTextClickVisible;
    private bool _isCurrentVisitorVisible;
    private string _currentVisitorCount;
    private string _progressText;

    /// <summary>
    /// A member checks in at their club with their keytag; the club's name opens its details, and takes a visitor to sign in.
    /// </summary>
    protected DXClubCapacitySectionViewModelBase()
    {
        // Each run pushes a new keytag page onto the current Shell's navigation stack.
        KeyTagCommand = new AsyncCommand(() => Shell.Current.Navigation.PushAsync(new DXKeytagPage()));
        // Three cases, checked in order. A visitor session goes to the email step through a state
        // machine resolved at tap time. A member with no primary club id (null, empty, whitespace,
        // or no core data at all) gets a completed task and nothing opens. Otherwise the club
        // details page is pushed.
        OpenClubCommand = new AsyncCommand(() => AppProfile.NotMemberSession ? BradeNor.DependencyContainer.Resolve<IStateMachine>().NavigateToEmailAsync(true)
            : string.IsNullOrWhiteSpace(DataProvider.CoreDataBase?.PrimaryClub?.Id) ? Task.CompletedTask
            : Shell.Current.Navigation.PushAsync(new BradeNor.DX.ChooseClub.Views.ClubDetailsPage()));
    }

    /// <summary>
    /// How busy the club usually is on weekdays and weekends; null when the club has no such data.
    /// </summary>
    public CrowdMeterData CrowdMeterDataNilable
    {
        get => _crowdMeterData;
        set => SetProperty(ref _crowdMeterData, value);
    }

    /// <summary>
    /// Unlike its neighbours, a plain property with no change notice, so a binding does not see
    /// later assignments.
    /// </summary>
    public ClubSelection SelectedClub { get; set; }

    public string MaxCountText
    {
        get => _maxCountText;
        set => SetProperty(ref _maxCountText, value);
    }

    public bool IsUpdatedTextVisible
    {
        get => _isUpdatedTextVisible;
        set => SetProperty(ref _isUpdatedTextVisible, value);
    }

    public bool IsLoadingCapacityVisible
    {
        get => _isLoadingCapacityVisible;
        set => SetProperty(ref _isLoadingCapacityVisible, value);
    }

    public bool IsUpdatedTextClickVisible
    {
        get => _isUpdatedTextClickVisible;
        set => SetProperty(ref _isUpdatedTextClickVisible, value);
    }

    public bool IsCurrentVisitorVisible
    {
        get => _isCurrentVisitorVisible;
        set => SetProperty(ref _isCurrentVisitorVisible, value);
    }

    public string CurrentVisitorCount
    {
        get => _currentVisitorCount;
        set => SetProperty(ref _currentVisitorCount, value);
    }

    public string ProgressText
    {
        get => _progressText;
        set => SetProperty(ref _progressText, value);
    }
}

public class CrowdMeterData
{
    public string Type { get; set; }

    public int MaxCount { get; set; }

    /// <summary>
    /// Null means no count for that period, as distinct from zero.
    /// </summary>
    public int? MonToFriCount { get; set; }

    public int? WeekendCount { get; set; }

    /// <summary>
    /// Starts as an empty list, so code can enumerate it without a null check unless it is set to
    /// null.
    /// </summary>
    public List<CrowdMeterEntry> Data { get; set; } = [];
}

public class CrowdMeterEntry
{
    public string Name { get; set; }

    /// <summary>
    /// Null when the entry has no current figure.
    /// </summary>
    public int? CurrentNumeric { get; set; }
}

public class ClubSelection
{
    public ClubAddress Club { get; set; }
}

public class ClubAddress
{
    public string City { get; set; }
}

/// <summary>
/// The crowd meter's colours, from not busy (1) to full (5).
/// </summary>
public static class CrowdMeterColorCommand
{
    /// <summary>
    /// Each colour is parsed from its hex string on the first Value read and reused after that.
    /// </summary>
    public static readonly Lazy<Color> color1 = new(() => Color.FromArgb("#64b800"));
    public static readonly Lazy<Color> color2 = new(() => Color.FromArgb("#a3c400"));
    public static readonly Lazy<Color> color3 = new(() => Color.FromArgb("#fac002"));
    public static readonly Lazy<Color> color4 = new(() => Color.FromArgb("#f56a08"));
    public static readonly Lazy<Color> color5 = new(() => Color.FromArgb("#f2110e"));
}
