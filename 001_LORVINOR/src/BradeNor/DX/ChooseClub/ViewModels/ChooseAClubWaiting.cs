using Texts = BradeNor.Resources.Strings;

namespace BradeNor.DX.ChooseClub.ViewModels;

/// <summary>
/// Shows while clubs load; what waits for it runs once it is complete.
/// </summary>
public class WaitingPage : ContentPage
{
    readonly List<Action> _onComplete = [];
    string _state = WaitingViewModel.ActiveState;

    public WaitingPage() => Content = new ActivityIndicator { IsRunning = true };

    public string State
    {
        get => _state;
        set
        {
            _state = value;
            if (value != WaitingViewModel.CompleteState)
                return;
            _onComplete.ForEach(a => a());
            _onComplete.Clear();
        }
    }

    public void OnComplete(Action action)
    {
        if (State == WaitingViewModel.CompleteState)
            action();
        else
            _onComplete.Add(action);
    }
}

public class WaitingViewModel
{
    public const string ActiveState = "Active";
    public const string CompleteState = "Complete";

    public double RequestDelay { get; set; }

    public Action<WaitingViewModel> OnNoConnection { get; set; }

    public string State { get; set; } = ActiveState;
}

/// <summary>
/// Tells that the app is offline, with retry and close.
/// </summary>
public class NoConnectionPage : ContentPage
{
    public NoConnectionPage() => Content = new VerticalStackLayout
    {
        Children =
        {
            new Label { Text = Texts.General_ErrorOccurredDescription },
            new Button { Text = Texts.General_OkText, Command = new Command(() => (BindingContext as NoConnectionViewModel)?.OnClose?.Invoke((NoConnectionViewModel)BindingContext)) },
        }
    };
}

public class NoConnectionViewModel
{
    public Action<NoConnectionViewModel> OnRetry { get; set; }

    public Action<NoConnectionViewModel> OnClose { get; set; }
}

/// <summary>
/// An error page that offers to try again.
/// </summary>
public class GlobalErrorPage : ContentPage
{
    Action _retry;

    public GlobalErrorPage() => Content = new Button { Text = Texts.General_OkText, Command = new Command(() => _retry?.Invoke()) };

    public void OnRetry(Action retry) => _retry = retry;
}

/// <summary>
/// Keeps a failed request's retries: the attempts so far, and what retrying and closing do.
/// </summary>
public class GlobalErrorPageHandler(GlobalErrorPageHandler previous, Action retry, Action close)
{
    public int Attempts { get; private set; } = previous?.Attempts ?? 0;

    public void IncrementState(int attempt)
    {
        Attempts = attempt + 1;
        retry();
    }

    public void Close() => close();
}

/// <summary>
/// Tells that club search is down for maintenance.
/// </summary>
public class FindClubPageMaintenance : ContentPage
{
    public FindClubPageMaintenance() => SetBinding(TitleProperty, new Binding(nameof(DynamicTagsResponse.Title)));
}

/// <summary>
/// Tells that a searched club is hidden.
/// </summary>
public class HiddenClubAlertPage : ContentPage
{
    public void OnMaintenancePageUpdate(DynamicTagsResponse tags) => Title = tags.Title;
}

public class ChooseAClubById
{
    public HiddenClubAlertPage HiddenClubAlert { get; } = new();
}

/// <summary>
/// The texts a maintenance page shows.
/// </summary>
public class DynamicTagsResponse
{
    public string Title { get; set; }

    public string Message { get; set; }
}

public enum MaintenancePageType
{
    CheckHours,
    ByIdHiddenClubMismatchLocationBug,
}

/// <summary>
/// The maintenance texts of a page type; the app ships none, so what waits for them learns it failed.
/// </summary>
public static class DynamicUIService
{
    public static void AttemptTags(MaintenancePageType type, Action<DynamicTagsResponse> onTags, Action onFailed) => onFailed();
}

public static class DynamicUiServicePatch
{
    public static void AttemptTags(MaintenancePageType type, Action<DynamicTagsResponse> onTags) => DynamicUIService.AttemptTags(type, onTags, () => { });
}

/// <summary>
/// A failed club search: the backend's message, and its status where it answered one.
/// </summary>
public class WebServiceException(string message) : Exception(message)
{
    public int? HttpStatusCode { get; init; }

    public bool? Is429 => HttpStatusCode == 429;

    public bool? Is500 => HttpStatusCode == 500;

    public bool? Is503 => HttpStatusCode == 503;
}

/// <summary>
/// How club loads wait: the delay of a request, its waiting page, and the last search's error.
/// </summary>
public class ClubsLoader(Func<Exception> findClubsError)
{
    public TimeSpan GetClubsRequestDelay { get; } = TimeSpan.FromSeconds(1);

    public WaitingViewModel WaitingViewModel { get; set; }

    public Exception FindClubsError => findClubsError();
}

/// <summary>
/// The places around which the nearest club is not picked for the member.
/// </summary>
public class GlobalRequestDelay
{
    public List<(double Latitude, double Longitude)> SkippedAutoSelect { get; } = [];

    public GlobalErrorPageHandler ErrorPageHandler { get; set; }

    public void SkipAutoSelectClub(double latitude, double longitude) => SkippedAutoSelect.Add((latitude, longitude));
}

/// <summary>
/// The club request under way, if any.
/// </summary>
public class ClubsDataStore
{
    public object GetItemHTTPRequest { get; set; }
}
