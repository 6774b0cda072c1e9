using CommunityToolkit.Mvvm.ComponentModel;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Models;

namespace LORVINOR.Forms.Debug;

public abstract partial class DebugViewModelBase
{
    /// <summary>
    /// The address the page sends its request to, as typed.
    /// </summary>
    [ObservableProperty]
    string _url;

    /// <summary>
    /// What went wrong with the last request.
    /// </summary>
    [ObservableProperty]
    string _message;

    /// <summary>
    /// Adds the test user's details to a request; nothing sets it, so requests go without them.
    /// </summary>
    protected IDebugHandler DebugHandler { get; }

    /// <summary>
    /// Whether the page is busy loading (the view model's busy state).
    /// </summary>
    public State ViewState
    {
        get => IsBusy ? State.Loading : State.Normal;
        set => IsBusy = value == State.Loading;
    }

    /// <summary>
    /// Sends the page's request; a subclass says what it sends and how it reads the answer.
    /// </summary>
    protected virtual Task SendAsync() => Task.CompletedTask;

    /// <summary>
    /// The page's send button: a failed request is logged.
    /// </summary>
    [RelayCommand]
    async Task Send()
    {
        try
        {
            await SendAsync();
        }
        catch (Exception ex)
        {
            LogException(ex);
        }
    }
}

/// <summary>
/// Whether a debug page shows what it has or is loading.
/// </summary>
public enum State
{
    Normal,
    Loading
}

/// <summary>
/// Adds a test user's details to a debug request.
/// </summary>
public interface IDebugHandler
{
    void AddUserDetailsRequestHeaders(HttpRequestMessage request, CtaDebugUserModel user, string appVersion, string countryCode);
}
