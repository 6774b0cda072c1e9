/*
 * Base page that records which controller flow it belongs to, routes the back button to a
 * CustomButtonClicked event and subscribes to a broadcast cleanup message. TrackScreen compares
 * the global flow with the page's full type name to decide whether a screen view counts, and sets
 * visibility flags that OnDisappearing partly clears. Cleanup runs either through Cleanup, which
 * also unsubscribes, or through the message, which does not; both end in OnPageCleanup. Several
 * setters write global state shared by all pages: popups, window insets and soft input mode.
 */
using Microsoft.Maui.Controls.PlatformConfiguration;
using LORVINOR.Core;
using BradeNor;
using BradeNor.Logging;
using UIKit;

namespace LORVINOR.Forms;

public partial class ContentPageBase : ContentPage, ICleanupable, IFlowController
{
    public ContentPageBase(string entryPoint = null, bool hasNavigationBar = true)
    {     
        // Runs first so TrackScreen can later compare it with GetType().ToString(), the
        // namespace-qualified name such as LORVINOR.Forms.SomePage; only an exact match counts.
        Global.SetCurrentControllerFlow(entryPoint);
        TransitionType = TransitionType.FromRight;
        BackButtonBehavior = new BackButtonBehavior
        {
            Command = new Command(BackHandler)
        };
        this.GoBackOnBackButton();
        HideToolbarItemsInOfflineMode = true;
        HidesNavigationBar = !hasNavigationBar;

        // The subscription lives until Cleanup removes it; the message path through CleanupHandler
        // leaves it in place, so repeated messages can run OnPageCleanup more than once.
        MessagingCenter.Subscribe<TiendasEventManager>(this,
            TiendasEventManager.CleanupPage, _ => CleanupHandler());
    }

    #region Screen Tracking Properties

    public bool PageActuallyAppeared { get; private set; } = false;
    /// <summary>
    /// Set once by TrackScreen and never cleared in this class, so a page counts as tracked for its
    /// lifetime.
    /// </summary>
    public bool IsScreenViewTracked { get; private set; } = false;
    public bool IsVisibleOnScreen { get; private set; } = false;
    
    public bool HideToolbarItemsInOfflineMode { set; get; }


    /// <summary>
    /// Acts in the setter and stores nothing: OverLeyPage swaps the global modal manager's content
    /// for an offline page, OverLeyPopupPage switches popups off app-wide, and any other value
    /// throws ArgumentOutOfRangeException.
    /// </summary>
    public OfflineAppearance OfflineAppearance
    {
        set
        {
            switch (value)
            {
                case OfflineAppearance.OverLeyPage:
                    Global.GetModalPageManager().Content = new CMSOfflinePage();
                    break;
                case OfflineAppearance.OverLeyPopupPage:
                    PFGlobal.Settings.ArePopupsEnabled = false;
                    break;
                default:
                    throw new ArgumentOutOfRangeException(nameof(value), value, null);
            }
        }
    }

    #endregion


    #region Status Bar
    public Microsoft.Maui.Graphics.Color StatusBarColor { set => On<Microsoft.Maui.Controls.PlatformConfiguration.iOS>().SetStatusBarColor(value); }
    /// <summary>
    /// iOS-only: true selects light status bar content, false the default style.
    /// </summary>
    public bool IsStatusBarLight { set=>On<Microsoft.Maui.Controls.PlatformConfiguration.iOS>().SetStatusBarStyle(value ? UIStatusBarStyle.LightContent : UIStatusBarStyle.Default); }

    #endregion
    


    /// <summary>
    /// This method should be called in page's DidAppear and will check the page flow is correct and will track Screen.
    /// </summary>
    /// <exception cref="InvalidOperationException"></exception>
    protected void TrackScreen()
    {
        PageActuallyAppeared = true;

        if (PageActuallyAppeared)
        {
            IsVisibleOnScreen = true;

            // A debug line is written on every match, while the tracked flag below flips only on
            // the first.
            if (Global.GetCurrentControlerFlow().Equals(GetType().ToString()))
            {
                Debugger.WriteLine("Tracking for :  " + GetType() + " complete!");

                //Track page only once
                if (!IsScreenViewTracked)
                {
                    IsScreenViewTracked = true;
                }
            }
        }
        else
        {
            throw new InvalidOperationException(
                $"Page {GetType().FullName} is attempting to track a screen view, but never actually appeared!");
        }
    }
    
    /// <summary>
    /// Only delegates to TrackScreenIfNeeded, which is empty here and virtual for derived pages.
    /// </summary>
    public virtual void DidAppear()
    {
        TrackScreenIfNeeded();
    }
    
    protected string ScreenNameForTrackingOverride { get; set; }

    #region Lifecycle Events

    protected override void OnNavigatedTo(NavigatedToEventArgs args)
    {
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Any open message box is dismissed before the view model hears of the appearance; a
        // BindingContext that is not a ViewModelBase is skipped.
        messageBox?.Dismiss(true);
        (BindingContext as ViewModelBase)?.PageAppearing();
    }

    protected virtual void TrackScreenIfNeeded()
    {
    }

    protected override void OnDisappearing()
    {
        // PageActuallyAppeared and IsScreenViewTracked stay set, so only IsVisibleOnScreen
        // reflects leaving the screen.
        base.OnDisappearing();
        // If this method is executed, that already means the page is not visible to the user anymore.
        IsVisibleOnScreen = false;
        (BindingContext as ViewModelBase)?.PageDisappearing();
    }

    protected override void OnSizeAllocated(double width, double height)
    {
        base.OnSizeAllocated(width, height);
        if (height <= 0 || width <= 0) return;
    }

    public static Thickness LastKnownGlobalWindowInsets
    {
        // Static and write-only: setting it from any page overwrites the single global inset
        // value.
        set=> Global.LastKnownWindowInsets = value;
    }

    protected virtual void OnWindowInsetsChanged(Thickness inset)
    {
    }

    #endregion

    #region Navigation Bar properties

    /// <summary>
    /// Defaults to false; the change callback is empty, so this class stores changes without acting
    /// on them.
    /// </summary>
    public static readonly BindableProperty HidesNavigationBarProperty =
        BindableProperty.Create(nameof(HidesNavigationBar), typeof(bool), typeof(ContentPageBase), false,
            propertyChanged: HidesNavigationBarChangedDelegate);

    private static void HidesNavigationBarChangedDelegate(BindableObject bindable, object oldValue, object newValue)
    {
    }

    public bool HidesNavigationBar
    {
        set=> SetValue(HidesNavigationBarProperty, value);
    }

    public new bool HasBackButton 
    {
        set
        {
            // Only false has an effect, and it replaces the whole BackButtonBehavior, dropping the
            // constructor's command to BackHandler; setting true later does not restore it.
            if (value == false)
            {
                BackButtonBehavior = new BackButtonBehavior
                {
                    IsVisible = false
                };
            }
        }
    }
    
    
    public static readonly BindableProperty NavigationBarTextColorProperty =
        BindableProperty.Create(nameof(NavigationBarTextColor), typeof(Color), typeof(ContentPageBase),
            Color.FromRgb(0, 0, 0), propertyChanged: NavigationBarTextColorChangedDelegate);

    private static void NavigationBarTextColorChangedDelegate(BindableObject bindable, object oldValue,
        object newValue)
    {
    }

    public Microsoft.Maui.Graphics.Color NavigationBarTextColor
    {
        set=>SetValue(NavigationBarTextColorProperty, value);
    }

    public static readonly BindableProperty ToolbarButtonBackgroundProperty =
        BindableProperty.Create(nameof(ToolbarButtonBackground), typeof(Color), typeof(ContentPageBase), default(Color),
            propertyChanged: ToolbarButtonBackgroundChanged);

    public Microsoft.Maui.Graphics.Color ToolbarButtonBackground
    {
        set=> SetValue(ToolbarButtonBackgroundProperty, value);
    }
        
        
    /// <summary>
    /// Recolors the glyph of each existing toolbar item whose icon is a FontImageSource; other icon
    /// types are left alone, null is ignored, and items added later keep their color.
    /// </summary>
    private static void ToolbarButtonBackgroundChanged(BindableObject bindable, object oldValue, object newValue)
    {
        if (!(bindable is ContentPageBase contentPage) || newValue == null)
            return;

        foreach (ToolbarItem toolBarItem in contentPage.ToolbarItems)
        {
            if (toolBarItem?.IconImageSource is FontImageSource fontImageSource)
                fontImageSource.Color = ((Microsoft.Maui.Graphics.Color) newValue);
        }
    } 

    private static void HasTranslucentNavigationBarChanged(BindableObject bindable, object oldvalue, object newvalue)
    {
    }

    public bool HasTranslucentNavigationBar
    {
        set=> SetValue(HasTranslucentNavigationBarProperty, value);
    }

        
    #endregion

    #region Handlers

    private void BackHandler()
    {
        Debugger.WriteLine("ENTRA PENDEJO!");
        // Raises CustomButtonClicked with the Back type and the _cameFromWebView flag; with no
        // subscribers the press has no further effect here.
        CustomButtonClicked?.Invoke(this, new CustomButtonClickedEventArgs(ToolbarIconType.Back,  _cameFromWebView));
    }
    
    
    #endregion

    public void RequestOrientation(OrientationRequestArgs orientation)
    {
        Debugger.WriteLine("RequestOrientation => " + orientation.RequestedOrientation);
    }

    
    /// <summary>
    /// Explicit cleanup path: unlike CleanupHandler it removes the message subscription before
    /// dismissing the message box and running OnPageCleanup.
    /// </summary>
    public void Cleanup()
    {
        Debugger.WriteLine($"PageName: {GetType().Name} in cleanup");
        MessagingCenter.Unsubscribe<TiendasEventManager>(this, TiendasEventManager.CleanupPage);
        messageBox?.Dismiss(true);
        OnPageCleanup();
    }

    private void CleanupHandler()
    {
        Debugger.WriteLine($"PageName: {GetType().Name} in CleanupHandler");
        messageBox?.Dismiss(true);
        OnPageCleanup();
    }

    /// <summary>
    /// Overrides should call base, since this is what sets IsDisposed.
    /// </summary>
    protected virtual void OnPageCleanup()
    {
        IsDisposed = true;
    }

    #region Custom Controls

    public virtual void SetOfflineViewIfNeeded(bool forceShow = false)
    {
        // Runs when offline or forced; toolbar items are cleared only if
        // HideToolbarItemsInOfflineMode is set, which the constructor makes true, and nothing here
        // restores them.
        if (!PFGlobal.IsConnected || forceShow)
        {
                if (HideToolbarItemsInOfflineMode)
                {
                    ToolbarItems.Clear();
                }

                Debugger.WriteLine($"PageName: {GetType().Name} am in settings Offline View");
                ShowOfflineMessageIfNeeded();
        }
    }
        
    public void ShowOfflineMessageIfNeeded()
    {
    }

    #endregion

        
    #region Window Inset Related Methods for Keyboard behavior

    protected void UseWindowSoftInputModeAdjust(Microsoft.Maui.Controls.PlatformConfiguration.AndroidSpecific.WindowSoftInputModeAdjust mode)
    {
        // Stored globally, so it applies to whichever page reads it next; SetModeAdjust requires
        // this to have run first.
        Global.SoftInputMode = mode;
    }

    private void SetModeAdjust()
    {
        if (Global.SoftInputMode == null) // If this is null, this method was called before specifying the right softinputmode.
        {
            throw new NullReferenceException("If this error occurred, you called SetModeAdjust before doing this: base.UseWindowSoftInputMode<_Adjust_> in the "+this.GetType().Name+" class's constructor");
        }
    }
    
    private void ResetModeAdjust()
    {
        // After clearing, SetModeAdjust throws again until a page calls
        // UseWindowSoftInputModeAdjust.
        Global.SoftInputMode = null;
    }

    #endregion
        
}
