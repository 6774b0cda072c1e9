/*
 * Toolbar button with a fixed style that dims itself whenever its command reports that it cannot
 * run.
 */
using System.Windows.Input;
using LORVINOR.Forms;
using BradeNor.Helpers;

namespace BradeNor.CustomControls;

public class ToolbarTextButton : DXButton
{
    public ToolbarTextButton()
    {
        Style = BradeNor.Resources.Styles.ToolbarButtonStyle;
    }

    protected override void OnCommandChanged(ICommand oldValue, ICommand newValue)
    {
        // Unhooking the old command stops it from changing this button's opacity after it has been
        // replaced.
        if (oldValue is not null)
            oldValue.CanExecuteChanged -= CanExecuteChanged;
        if (newValue is not null)
            newValue.CanExecuteChanged += CanExecuteChanged;

        base.OnCommandChanged(oldValue, newValue);
    }

    private void CanExecuteChanged(object sender, EventArgs e)
    {
        // Opacity changes only when the command raises CanExecuteChanged, not when a command is
        // assigned.
        Opacity = Command.CanExecute(null) ? OpacityHelper.CanExecute : OpacityHelper.Disabled;
    }
}
