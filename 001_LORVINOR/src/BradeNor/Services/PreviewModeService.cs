namespace BradeNor.Services;

using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Core.Interfaces.Events;
using LORVINOR.Forms;
using LORVINOR.Utilities;

/// <summary>
/// Implements the <see cref="IPreviewModeService" />.
/// </summary>
public partial class PreviewModeService : IPreviewModeService
{
    /// <summary>
    /// Toggled through the IsPreviewModeEnabled setter, which pushes each change out to the flag
    /// source, the header and the overlay.
    /// </summary>
    private IFeatureAvailability featureAvailability;
    private IHeaderManageable headerManageable;
    private IContentfulService contentfulService;
    private ICacheService cachingService;
    private INativeUIService nativeUiService;
    /// <summary>
    /// Holds the overlay only while preview mode is on. Null means nothing is attached to the
    /// window.
    /// </summary>
    private WindowOverlay? _previewModeOverlay;
    /// <summary>
    /// Backing field only. Writing it directly skips Enable and Disable, so flags, header and
    /// overlay would fall out of step.
    /// </summary>
    private bool isPreviewModeEnabled;

    /// <summary>
    /// Gets a value indicating whether preview modes are supported on the current platform.
    /// </summary>
    public bool IsPreviewModeSupported => DeviceInfo.DeviceType != DeviceType.Virtual;

    /// <summary>
    /// Gets a value indicating whether preview mode is enabled.
    /// </summary>
    public bool IsPreviewModeEnabled
    {
        get => this.isPreviewModeEnabled;
        // Every assignment runs Enable or Disable, even when the value is unchanged. Setting true
        // twice fetches features and sends the message twice.
        private set
        {
            this.isPreviewModeEnabled = value;
            if (value)
            {
                this.Enable();
            }
            else
            {
                this.Disable();
            }
        }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="PreviewModeService"/> class.
    /// </summary>
    /// <param name="featureAvailability">The feature availability service.</param>
    /// <param name="headerManageable">The header manageable service.</param>
    /// <param name="contentfulService">The contentful service.</param>
    /// <param name="cachingService">The caching service.</param>
    /// <param name="nativeUiService">The native UI service.</param>
    public PreviewModeService(
        IFeatureAvailability featureAvailability,
        IHeaderManageable headerManageable,
        IContentfulService contentfulService,
        ICacheService cachingService,
        INativeUIService nativeUiService)
    {
        this.featureAvailability = featureAvailability;
        this.headerManageable = headerManageable;
        this.contentfulService = contentfulService;
        this.cachingService = cachingService;
        this.nativeUiService = nativeUiService;
    }

    /// <summary>
    /// Suspend the given action if preview mode is enabled.
    /// </summary>
    /// <param name="action">The action to be skipped if preview mode is enabled.</param>
    /// <param name="suspendMessage">The message to be logged.</param>
    public void SuspendIfPreviewModeEnabled(Action action, string? suspendMessage = null)
    {
        // When preview mode is off the action runs at once. When it is on, the action is dropped,
        // not queued, and only a warning is logged.
        if (!this.IsPreviewModeEnabled)
        {
            action();
            return;
        }

        MPLog.Logger.LogWarning(suspendMessage ?? $"Preview Mode is ON. Action call suspended.");
    }

    /// <summary>
    /// Flags and header switch before the fetch starts, so the fetch runs in preview mode. The
    /// fetch is not awaited, so subscribers to the message may read flags before it finishes.
    /// </summary>
    private void Enable()
    {
        this.featureAvailability.SetPreviewMode(true);
        this.headerManageable.SetPreviewModeHeader(true);
        this.AddOverlay();
        this.featureAvailability.FetchFeaturesAsync().SafeFireAndForget();

        WeakReferenceMessenger.Default.Send(new PreviewModeChangedMessage(true));
    }

    /// <summary>
    /// Here the message goes out before the fetch starts, which is the reverse of Enable.
    /// Subscribers see the change while flags may still hold preview values.
    /// </summary>
    private void Disable()
    {
        this.featureAvailability.SetPreviewMode(false);
        this.headerManageable.SetPreviewModeHeader(false);
        this.RemoveOverlay();
        WeakReferenceMessenger.Default.Send(new PreviewModeChangedMessage(false));

        this.featureAvailability.FetchFeaturesAsync().SafeFireAndForget();
    }

    private async Task<bool> PreviewModeConfirmationAsync(bool isEnabled)
    {
        // Short pause before the alert is shown. Returns true only when the member taps the
        // confirm button, and false on Cancel.
        await Task.Delay(200);
        if (isEnabled)
        {
            var result = await GetMainPage().DisplayAlert(
                "Turn Preview Mode ON",
                "Use this mode to review app content one screen at a time. View member features available (social, perks, resources) and toggle fitness level features such as my journey and recommendations.",
                "Turn Preview Mode ON",
                "Cancel");

            return result;
        }
        else
        {
            var result = await GetMainPage().DisplayAlert(
                "Turn Preview Mode OFF",
                "Preview mode gives you a quick overview of what’s available in the app. This can help you decide your fitness goals and highlight hidden perks nearby or system-wide.",
                "Turn Preview Mode OFF",
                "Cancel");

            return result;
        }
    }

    private void AddOverlay()
    {
        // Only one overlay is created, so a repeated Enable does not stack overlays on the window.
        if (this._previewModeOverlay == null)
        {
            // Always targets the first window. If there is no current application, the overlay is
            // still created but never attached, and the field stays non-null.
            var window = Application.Current?.Windows[0];

            // Create the WindowOverlay
            this._previewModeOverlay = new WindowOverlay(window);

            // Add the overlay to the window
            window?.AddOverlay(this._previewModeOverlay);
        }
    }

    private void RemoveOverlay()
    {
        // Clearing the field lets a later Enable attach a new overlay.
        if (this._previewModeOverlay != null)
        {
            var window = Application.Current?.Windows[0];
            window?.RemoveOverlay(this._previewModeOverlay);
            this._previewModeOverlay = null;
        }
    }
}
