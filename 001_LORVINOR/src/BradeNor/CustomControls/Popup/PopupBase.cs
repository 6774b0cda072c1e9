/*
 * Abstract page that shows itself as a popup: it is wrapped in a PopupWindow and pushed onto the
 * current main window's navigation. Animate is an empty hook for subclasses.
 */
using Microsoft.Maui.Controls;
using BradeNor.Views;
using LORVINOR.Forms;
using LORVINOR.Forms.Extensions;
using BradeNor.Extensions;

namespace BradeNor.CustomControls.Popup;

public abstract class PopupBase : ContentPageBase
{
    protected virtual void Animate() { }

    private void Show()
    {
        var popupWindow = new PopupWindow(this);
        MainWindow.Current!.Navigation.PushAsPopupWindow(popupWindow);
    }
}
