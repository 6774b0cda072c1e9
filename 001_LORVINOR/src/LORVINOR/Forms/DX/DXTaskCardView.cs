namespace LORVINOR.Forms.DX;

/// <summary>
/// A card of a task for the member (such as a celebration's).
/// </summary>
public class DXTaskCardView : ContentView
{
}
