namespace LORVINOR.Forms;

/// <summary>
/// Bindable holder for subscript settings; the setters currently store nothing.
/// </summary>
public class Subscript : BindableObject
{
    #region Properties

    public string Text { set { } }

    public double Scale { set { } }

    public double Offset { set { } }

    #endregion
}
