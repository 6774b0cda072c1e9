using System;
using System.Runtime.CompilerServices;
using static LORVINOR.Forms.MenuItemViewModel;

namespace LORVINOR.Forms
{
    /// <summary>
    /// Menu Item class
    /// </summary>
    public class MenuItem
    {
        /// <summary>
        /// Creates a new MVVM Menu with the specified properties
        /// </summary>
        /// <param name="text">Text that should be shown on the Menu</param>
        /// <param name="linkAction">Enum which should trigger the desired action after the Menu Item is selected</param>
        /// <param name="isActive">Function which will be trigger when Menu is loaded by the page</param>
        /// <param name="notificationsAmount">Function which will be trigger when binding the notification
        /// amount text on the menu Item</param>
        public MenuItem(string text, LinkAction linkAction, Func<bool> isActive = null, 
            Func<bool> externalLinkIconVisible = null, Func<int> notificationsAmount = null)
        {
            // Values are stored as given with no null check, so a null or empty label is kept and
            // shown as is.
            Text = text;
            LinkAction = linkAction;
            // IsActive may be null when the caller omits it, so readers must null-check before
            // invoking it.
            IsActive = isActive;
            // A null delegate here means the caller supplied no rule for the external link icon;
            // readers must handle that case.
            ExternalLinkIconVisible = externalLinkIconVisible;
            // A null delegate means no count was supplied; callers must check for null before
            // reading an amount.
            NotificationsAmount = notificationsAmount;
        }

        /// <summary>
        /// Menu Item Text that will be displayed on the MVVM Page
        /// </summary>
        public string Text { get; private set; }

        /// <summary>
        /// Menu Action taken after the user touches the item
        /// </summary>
        public LinkAction LinkAction { get;private set; }

        /// <summary>
        /// Delegate function which will be trigger when Menu is loaded by the page
        /// </summary>
        public Func<bool> IsActive { get; private set; }

        /// <summary>
        /// Shows the external link icon which indicates action is external to the app
        /// </summary>
        public Func<bool> ExternalLinkIconVisible { get; private set; }

        /// <summary>
        /// Delegate function which will be trigger when binding the notification
        /// amount text on the menu Item
        /// </summary>
        public Func<int> NotificationsAmount { get; private set; }
    }
}
