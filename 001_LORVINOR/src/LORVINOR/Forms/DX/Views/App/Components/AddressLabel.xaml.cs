namespace LORVINOR.Forms.DX.Views.App.Components;

/// <summary>
/// A club's name and address with its tags.
/// </summary>
public partial class AddressLabel : ContentView
{
    /// <summary>
    /// The tags a club's address label can carry.
    /// </summary>
    public enum Components
    {
        IsHome,
        IsDefault,
        IsDigital,
        IsOpen,
        IsClosed
    }

    public AddressLabel()
    {
        InitializeComponent();
    }
}
