namespace LORVINOR.Forms.DX.Controls;

/// <summary>
/// A box painted with the gradient its setter gives.
/// </summary>
public class GradientBox : ContentView
{
    /// <summary>
    /// The gradient the box is painted with.
    /// </summary>
    public Brush Setter
    {
        get => Background;
        set => Background = value;
    }
}
