using System.Windows.Input;

namespace LORVINOR.Forms.DX.CustomControls;

/// <summary>
/// A tap on the view it is added to runs the command with the parameter.
/// </summary>
public class ActionTapGestureRecognizer : GestureRecognizer
{
    public ICommand Command { get; set; }

    public object CommandParameter { get; set; }
}
