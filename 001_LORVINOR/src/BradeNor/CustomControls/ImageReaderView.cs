namespace BradeNor.CustomControls;

/// <summary>
/// An image that reads its source as the filter chips give it.
/// </summary>
public class ImageReaderView : Image
{
}
