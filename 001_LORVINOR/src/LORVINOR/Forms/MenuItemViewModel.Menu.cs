using System.Windows.Input;
using LORVINOR.Core;

namespace LORVINOR.Forms
{
    public partial class MenuItemViewModel
    {
        private ICommand _command;
        private bool _isLocked;

        public MenuItemViewModel()
        {
        }

        public MenuItemViewModel(string text, LinkAction action, int notificationsAmount, bool externalLinkIconVisible)
        {
            Text = text;
            Action = action;
            NotificationsAmount = notificationsAmount;
            ExternalLinkIconVisible = externalLinkIconVisible;
        }

        public bool ExternalLinkIconVisible { get; }

        /// <summary>
        /// The action the item opens; the same value as <see cref="Action"/>.
        /// </summary>
        public LinkAction OpenPage
        {
            get => _action;
            set => Action = value;
        }

        /// <summary>
        /// The item's own command; items without one run the menu's command with their action.
        /// </summary>
        public ICommand Command
        {
            get => _command;
            set => SetProperty(ref _command, value);
        }

        /// <summary>
        /// The member's plan doesn't include what the item opens (its menu entry is not active).
        /// </summary>
        public bool IsLocked
        {
            get => _isLocked;
            set => SetProperty(ref _isLocked, value);
        }

        public AnalyticsProperties GetAnalyticsPropertiesForCommand(ExtendedCommand command) => new();
    }
}
