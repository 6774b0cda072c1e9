/*
 * Hooks the window's lifecycle events so that each writes a breadcrumb and runs its own step.
 * Activation, deactivation and resuming apply the light theme to the main layout when the page is
 * a PageContainer. Backgrounding and stopping are passed on to the current PFShell, and creation
 * and destruction only log. Each event goes through Log, which builds a message from the route
 * history, runs the step and then adds a status bar behaviour to pages that style their window.
 */
using System;
using CommunityToolkit.Maui.Behaviors;
using CommunityToolkit.Maui.Core;
using LORVINOR.Core;
using LORVINOR.Forms.DX;
using LORVINOR.Forms;
using Microsoft.Maui.Controls.PlatformConfiguration;

namespace BradeNor
{
    public class PFWindow : Window
    {
        protected override void OnActivated()
        {
            base.OnActivated();
            Log(() =>
            {
                if (Page is PageContainer container)
                {
                    container.MainLayout.UpdateTheme(AppTheme.Light);
                }
            }, nameof(OnActivated));
        }

        protected override void OnBackgrounding(IPersistedState state)
        {
            Log(() =>
            {
                // Unlike the other events, here the base call runs inside the action. It therefore
                // comes after the breadcrumb and inside ExceptionHandler.TryCatch.
                base.OnBackgrounding(state);
                if (Shell.Current is PFShell shell)
                    shell.OnBackgrounding();
            }, nameof(OnBackgrounding));
        }

        protected override void OnDeactivated()
        {
            base.OnDeactivated();
            Log(() =>
            {
                if (Page is PageContainer container)
                {
                    container.MainLayout.UpdateTheme(AppTheme.Light);
                }
            }, nameof(OnDeactivated));
        }

        protected override void OnResumed()
        {
            base.OnResumed();
            Log(() =>
            {
                if (Page is PageContainer container)
                {
                    container.MainLayout.UpdateTheme(AppTheme.Light);
                }
            }, nameof(OnResumed));
        }

        protected override void OnStopped()
        {
            base.OnStopped();
            Log(() =>
            {
                if (Shell.Current is PFShell shell)
                    shell.OnStopped();
            }, nameof(OnStopped));
        }

        protected override void OnDestroying()
        {
            base.OnDestroying();
            Log(null, nameof(OnDestroying));
        }

        protected override void OnCreated()
        {
            base.OnCreated();
            Log(null, nameof(OnCreated));
        }

        void Log(Action action, string eventName)
        {
            var currentPageString = default(string);
            // With no recorded route the page string stays null, and the message ends after the
            // event name. A route named Home with the path a and b gives Home|a/b.
            var navigatedTo = RouteHistory.NavigatedTo;
            // Navigated to can be null when app is closed without login
            if (navigatedTo is not null)
                currentPageString = $"{navigatedTo.Name}|{string.Join("/", navigatedTo.Path)}";

            ExceptionHandler.TryCatch(() =>
            {
                // The flag is cleared before the login check, so the check runs once each time the
                // flag is set and not on every later event.
                if (RouteHistory.IsOnAddPlaidBankAccountPages)
                {
                    RouteHistory.IsOnAddPlaidBankAccountPages = false;
                    SSOHelper.CheckIfLoginHasStarted();
                }

                // A PFBasePage supplies its own formatted name; any other page uses its type name.
                var formattedName = Page is PFBasePage page ? page.FormattedName : Page.GetType().Name;
                var message = $"{formattedName} {eventName} {currentPageString}";
                if (App.Current.UserDefaults.BreadcrumbLoggingEnabled)
                {
                    EventLogger.Instance.Breadcrumb(message);
                }

                // The breadcrumb is written before the event's own step runs.
                action?.SafeInvoke();

                // Only pages that style their window get a status bar behaviour. A hidden
                // navigation bar gets the theme's colour with light content, and a FormsLogin page
                // gets white with dark content.
                if (Page is ICustomizableWindowStyle styledPage)
                {
                    if (styledPage.NavigationBarHidden)
                    {
                        Page.Behaviors.Add(new StatusBarBehavior
                        {
                            StatusBarColor = App.Current.ActualTheme.NavigationBarColor,
                            StatusBarStyle = StatusBarStyle.LightContent
                        });
                    }
                    else if (Page is FormsLogin)
                    {
                        Page.Behaviors.Add(new StatusBarBehavior
                        {
                            StatusBarColor = ColorResources.White_Plaid,
                            StatusBarStyle = StatusBarStyle.DarkContent
                        });
                    }
                }
            });
        }
    }
}
