namespace LORVINOR.Forms;

/// <summary>
/// Bindable holder for subscript settings: the text written small after a label's text.
/// </summary>
public class Subscript : BindableObject
{
    #region Properties

    public string Text { get; set; }

    public double Scale { get; set; }

    public double Offset { get; set; }

    /// <summary>
    /// A subscript of the text alone.
    /// </summary>
    public static implicit operator Subscript(string text) => new() { Text = text };

    #endregion
}
