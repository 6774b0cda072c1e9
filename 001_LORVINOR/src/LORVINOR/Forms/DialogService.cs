/*
 * Presents popups, alerts, confirmations, tooltips, loaders and dialog pages built from view
 * models, mostly by handing pages to INativeUIService. Methods that return a DialogResult from a
 * DXPopupOptionModel turn the popup's dismiss callback into a task, so callers await the user's
 * choice. The tooltip methods return once the popup is shown. Every tooltip entry point calls
 * HideTooltip first, and ShowTooltip ties the native hide to a cancellation token. Dialog pages
 * are found from the view model type by a naming rule, and the last one pushed is kept in a static
 * field so CloseActiveDialogAsync can pop it.
 */
using System.Runtime.CompilerServices;
using LORVINOR.Core;
using LORVINOR.Features.NativeUI.Customs.DXPopups;
using LORVINOR.Features.NativeUI.Customs.DXPopupViewModels;
using LORVINOR.Features.NativeUI.Customs.DXTooltip;
using LORVINOR.Features.NativeUI.Customs.DXTooltipViewModels;
using LORVINOR.Features.NativeUI.Customs.DXTooltipViewModels.Options;
using BradeNor;
using LORVINOR.Forms.DX.CustomControls;

namespace LORVINOR.Forms;

public partial class DialogService : IDialogService, ICoreDialogService
{
    readonly INativeUIService _nativeUiService;
    readonly ILocalizationResourceManager _localizationResourceManager;

    /// <summary>
    /// Belongs to the tooltip shown by ShowTooltip. Cancelling it runs the native hide that was
    /// registered on it, and each new tooltip replaces it.
    /// </summary>
    CancellationTokenSource _tooltipCancellationTokenSource;
    /// <summary>
    /// Static, so every instance shares it. It holds the page last pushed by PresentDialogAsync
    /// until CloseActiveDialogAsync clears it.
    /// </summary>
    static Page s_activeDialog;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DialogService(INativeUIService nativeUiService, ILocalizationResourceManager localizationResourceManager)
    {
        _nativeUiService = nativeUiService;
        _localizationResourceManager = localizationResourceManager;
    }

    public async Task<DialogResult> ShowDialogAsync(DXPopupOptionModel options, object caller = null)
    {
        // Completes when the popup reports that it was dismissed, not when it is presented.
        var tcs = new TaskCompletionSource<DialogResult>();
        options.OnDismissAction = dialogResult =>
        {
            // The callback clears itself first, so a repeated dismiss finds nothing to call.
            // TrySetResult also ignores any result after the first.
            options.OnDismissAction = null;
            tcs.TrySetResult(dialogResult);
        };
        // Awaiting the presentation and then the task keeps the caller waiting for as long as the
        // popup is open.
        await ShowPopup(options);
        return await tcs.Task;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task ShowPopup(object viewModel)
    {
        // This overload keeps the navigation bar and ignores taps outside the content.
        await _nativeUiService.PresentModalPageAsync(new DXPopupPage(viewModel), hidesNavigationBar: false, dismissOnTappingOutsideContent: false);
    }

    public async Task ShowPopup(object viewModel, bool ignoreClickOutside, bool hidesNavigationBar = false)
    {
        // ignoreClickOutside is inverted here: true means that tapping outside does not dismiss
        // the popup.
        await _nativeUiService.PresentModalPageAsync(new DXPopupPage(viewModel), hidesNavigationBar: hidesNavigationBar, dismissOnTappingOutsideContent: !ignoreClickOutside);
    }

    #region Native Tooltips

    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task<DialogResult> ShowNativeTooltipAsync(NativeTooltipOptions options, object caller = null)
    {
        // For this view model its parent is used as the caller, not the entry itself.
        if (caller is MinimalLocationEntryCoreViewModel minimalLocationEntryCoreViewModel)
            caller = minimalLocationEntryCoreViewModel.Parent;

        // Only the title, message and button text are carried over. Every other core option keeps
        // its default.
        var coreOptions = new CoreNativeTooltipOptions
        {
            Title = options.Title,
            Message = options.Message,
            ButtonText = options.ButtonText,
        };

        return await ShowTooltipAsyncImpl(coreOptions, options.IgnoreClickOutside);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task<DialogResult> ShowTooltipAsync(CoreTooltipOptions options, bool ignoreClickOutside, object caller)
    {
        // The tooltip type picks one of three paths. Text tooltips go through the shared
        // implementation, transition tooltips get their own view model, and every other type
        // builds a TooltipViewModel with the caller.
        if (options.Type == CoreTooltipType.TextTooltip)
        {
            return await ShowTooltipAsyncImpl(options, ignoreClickOutside);
        }

        if (options.Type == CoreTooltipType.TransitionTooltip)
        {
            HideTooltip();

            var popupViewModel = new TransitionTooltipViewModel(options);

            await this.ShowPopup(popupViewModel, ignoreClickOutside, hidesNavigationBar: true);

            // Returns as soon as the popup is presented, without waiting for it to be dismissed.
            return DialogResult.None();
        }

        var vm = new TooltipViewModel(options, caller);
        HideTooltip();

        // Tooltips with navigation are not shown as a popup here; the helper's result is returned
        // directly.
        if (options.HasNavigation)
        {
            return NativeToolTipHelper.CreateNativeToolTip(options);
        }

        await this.ShowPopup(vm, ignoreClickOutside, hidesNavigationBar: true);

        return DialogResult.None();
    }

    async Task<DialogResult> ShowTooltipAsyncImpl(CoreTooltipOptions options, bool ignoreClickOutside)
    {
        // Same steps as the last branch of ShowTooltipAsync, but the view model is built without a
        // caller.
        var vm = new TooltipViewModel(options);
        HideTooltip();

        if (options.HasNavigation)
        {
            return NativeToolTipHelper.CreateNativeToolTip(options);
        }
        await this.ShowPopup(vm, ignoreClickOutside, hidesNavigationBar: true);
        return DialogResult.None();
    }
    /// <summary>
    /// Shows the tooltip over the screen until HideTooltip or the next tooltip.
    /// </summary>
    public Task<bool> ShowTooltip(DXTooltipOptionModel options)
    {
        HideTooltip();
        // A fresh source for each tooltip. HideTooltip cancels it, and the registered callback
        // then hides the native tooltip.
        _tooltipCancellationTokenSource = new CancellationTokenSource();
        _tooltipCancellationTokenSource.Token.Register(_nativeUiService.HideTooltip);
        _nativeUiService.ShowTooltip(new DXTooltip(options));
        // Always true and already complete; the task does not wait for the tooltip to close.
        return Task.FromResult(true);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void HideTooltip()
    {
        CancelTooltipCancellationTokenSource();
    }

    #endregion Native Tooltips

    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task<DialogResult> ShowPopup(DXPopupOptionModel options, object caller)
    {
        var result = await this.ShowDialogAsync(options, caller);
        // Logs the caller's type name with the generic result. When caller is null, the name part
        // is empty.
        AppLogger.Debug($"[{caller?.GetType().Name}] display {options.Title} popup returns with {result.GenericResult} result");
        return result;
    }

    public async Task ShowAlertAsync(string title, string message, string buttonText, bool ignoreClickOutside, object caller)
    {
        var options = new DXPopupOptionModel()
        {
            Title = title,
            Message = message,
            PrimaryButtonText = buttonText,
            HasNegativeButton = false
        };

        await ShowPopup(options, caller);
    }

    public async Task<bool> ShowConfirmAsync(string title, string message, string okButtonText, string cancelButtonText)
    {
        // The negative button appears only when the cancel text has visible characters. For
        // example, null or "  " gives a dialog with one button.
        var options = new DXPopupOptionModel()
        {
            Title = title,
            Message = message,
            PrimaryButtonText = okButtonText,
            SecondButtonText = cancelButtonText,
            HasNegativeButton = !string.IsNullOrWhiteSpace(cancelButtonText)
        };

        var result = await ShowDialogAsync(options);

        // Only a Positive result counts as confirmed. Every other result gives false.
        return result switch
        {
            { GenericResult: GenericDialogResult.Positive } => true,
            _ => false
        };
    }

    public async Task<DialogResult> ShowPopupAsync(CorePageOption option)
    {
       return await _nativeUiService.ShowPopupAsync(option);
    }

    public void ShowLoading(Func<CancellationTokenSource,Task> onCancel = null, string loadingText = "", bool showBluetoothKeysHint = false)
    {
        // The loader is reached through the main page that RunOnMainPage supplies. This method is
        // void, so callers cannot await the loader appearing.
        _nativeUiService.RunOnMainPage(async mainPage =>
        {
            // With no cancel callback the loader is shown without one.
            if (onCancel == null)
            {
                await mainPage.Loader.ShowCancelAsync(null, loadingText, showBluetoothKeysHint);
            }
            else
            {
                await mainPage.Loader.ShowCancelAsync(onCancel,loadingText, showBluetoothKeysHint);
            }
        });
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void HideLoading()
    {
        _nativeUiService.RunOnMainPage(async mainPage => await mainPage.Loader.HideAsync());
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public async Task<DialogResult> ShowPopup(CorePageOption options, object caller)
    {
        // Any tooltip is hidden before a page is presented.
        HideTooltip();
        var cancellationSource = new CancellationTokenSource();
        if (options.IsLoading)
        {
            // Pages flagged as loading run PreLoad first, and the same token then goes to the
            // presentation. If cancellation was requested after preload, the method returns None
            // and presents nothing.
            await options.PreLoad(cancellationSource.Token);

            if (cancellationSource.IsCancellationRequested) return DialogResult.None();
        }

        return await _nativeUiService.PresentModalPageAsync(options, cancellationSource.Token, caller);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void CancelTooltipCancellationTokenSource()
    {
        // Cancels only a live source. A null field or an already cancelled source is left alone,
        // so calling HideTooltip repeatedly does nothing extra.
        if (_tooltipCancellationTokenSource is {IsCancellationRequested: false})
        {
            _tooltipCancellationTokenSource.Cancel();
        }
    }

    #region Dialog pages

    public T OpenDialog<T>() where T : class
    {
        var viewModel = GetViewModel<T>();
        // The presentation is queued on the main thread, and the view model is returned without
        // waiting for its page to be shown.
        MainThread.BeginInvokeOnMainThread(async () => await PresentDialogAsync(viewModel));
        return viewModel;
    }

    /// <summary>
    /// The extra parameter goes to the view model's constructor along with the registered services.
    /// The task completes once the page has been pushed.
    /// </summary>
    public Task OpenDialogAsync<T>(object parameter) where T : class =>
        MainThread.InvokeOnMainThreadAsync(() => PresentDialogAsync(ActivatorUtilities.CreateInstance<T>(MauiProgram.Services, parameter)));

    public T GetViewModel<T>() where T : class => ActivatorUtilities.CreateInstance<T>(MauiProgram.Services);

    public Task CloseActiveDialogAsync() => MainThread.InvokeOnMainThreadAsync(async () =>
    {
        // The field is cleared before the pop, so a second call finds nothing to close.
        var dialog = s_activeDialog;
        s_activeDialog = null;
        // Pops only while the tracked page is still the top modal page, so a modal pushed above it
        // is not removed.
        if (dialog is not null && dialog.Navigation.ModalStack.LastOrDefault() == dialog)
            await dialog.Navigation.PopModalAsync();
    });

    /// <summary>
    /// Maps the confirm result to two fixed results: confirmed gives Affirmative, anything else
    /// gives Negative.
    /// </summary>
    public async Task<DialogResult> ShowDialogAsync(string image, string title, string message, string okText, string cancelText, bool isDestructive) =>
        await ShowConfirmAsync(title, message, okText, cancelText) ? DialogResult.Affirmative : DialogResult.Negative;

    /// <summary>
    /// A view model's page is the type of the same namespace named after it: SubscriptionInfoViewModel shows
    /// SubscriptionInfoPage, WebPageViewModel shows WebPage.
    /// </summary>
    static async Task PresentDialogAsync(object viewModel)
    {
        var type = viewModel.GetType();
        var name = $"{type.Namespace}.{type.Name[..^"ViewModel".Length]}";
        // Searches only the view model's own assembly. Activator.CreateInstance then needs a
        // public parameterless constructor on the page type.
        var pageType = type.Assembly.GetType(name + "Page") ?? type.Assembly.GetType(name);
        var page = (Page)Activator.CreateInstance(pageType!);
        page.BindingContext = viewModel;
        // Recorded before the push so CloseActiveDialogAsync can find the page. The next dialog
        // overwrites it.
        s_activeDialog = page;
        // Pushes onto the navigation of the page in the first window.
        await Application.Current!.Windows[0].Page!.Navigation.PushModalAsync(page);
    }

    #endregion

    /// <summary>
    /// Only the message is passed to the snackbar.
    /// </summary>
    public void ShowToast(string message, int verticalOffset = 0) => _nativeUiService.ShowSnackbar(message);

    /// <summary>
    /// No club offers its booking on the web in the app, so nothing opens.
    /// </summary>
    public void InvokeProgressiveWeb()
    {
    }
}
