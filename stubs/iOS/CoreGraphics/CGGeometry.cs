// Stand-in for CoreGraphics' geometry: points, sizes and rectangles are plain values.
namespace CoreGraphics;

public partial struct CGPoint(nfloat x, nfloat y)
{
    public static readonly CGPoint Empty = default;
    public CGPoint(double x, double y) : this((nfloat)x, (nfloat)y) { }
    public nfloat X { get; set; } = x;
    public nfloat Y { get; set; } = y;
}

public partial struct CGSize(nfloat width, nfloat height)
{
    public static readonly CGSize Empty = default;
    public CGSize(double width, double height) : this((nfloat)width, (nfloat)height) { }
    public nfloat Width { get; set; } = width;
    public nfloat Height { get; set; } = height;
}

public partial struct CGRect(nfloat x, nfloat y, nfloat width, nfloat height)
{
    public static readonly CGRect Empty = default;
    public CGRect(double x, double y, double width, double height) : this((nfloat)x, (nfloat)y, (nfloat)width, (nfloat)height) { }
    public CGRect(CGPoint location, CGSize size) : this(location.X, location.Y, size.Width, size.Height) { }
    public nfloat X { get; set; } = x;
    public nfloat Y { get; set; } = y;
    public nfloat Width { get; set; } = width;
    public nfloat Height { get; set; } = height;
    public CGPoint Location => new(X, Y);
    public CGSize Size => new(Width, Height);
    public nfloat Left => X;
    public nfloat Top => Y;
    public nfloat Right => X + Width;
    public nfloat Bottom => Y + Height;
    /// <summary>
    /// No normalizing here: with a negative Height, GetMaxY is below GetMinY, unlike CoreGraphics,
    /// which measures the standardized rectangle.
    /// </summary>
    public nfloat GetMinY() => Y;
    public nfloat GetMaxY() => Y + Height;
}
