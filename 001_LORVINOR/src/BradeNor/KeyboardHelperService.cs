/*
 * Hides the on-screen keyboard. It first tells the current view, if it handles keyboard events,
 * that the keyboard is going out, and then removes focus from every input view under a layout.
 */
using System.Linq;
using Microsoft.Maui;
using Microsoft.Maui.Controls;
using LORVINOR.Core;
using LORVINOR.Forms;

namespace BradeNor
{
    public class KeyboardHelperService : IKeyboardHelperService
    {
        private INavigationService _navigationService;

        public KeyboardHelperService(INavigationService navigationService)
        {
            _navigationService = navigationService;
        }

        public void ForceHideKeyboard(IVisualTreeElement layout = null)
        {
            (_navigationService.CurrentView as IKeyboardHandling)?.TriggerKeyboardOut();
            // With no layout given, it searches the current view's main layout.
            layout = layout == null ? _navigationService.CurrentView.MainLayout : layout;
            var inputs = layout.GetVisualTreeDescendants().Where(child => child is InputView);
            foreach (var child in inputs)
            {
                (child as VisualElement)?.Unfocus();
            }
        }
    }
}
