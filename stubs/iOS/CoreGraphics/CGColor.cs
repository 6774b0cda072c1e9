// Stand-in for CoreGraphics' colors and drawing context: a color is its components; a context keeps
// what was drawn as a list of operations.
namespace CoreGraphics;

public partial class CGColor(nfloat red, nfloat green, nfloat blue, nfloat alpha) : Foundation.NSObject
{
    public nfloat[] Components { get; } = [red, green, blue, alpha];
}

public partial class CGContext : Foundation.NSObject
{
    public List<string> Operations { get; } = new();
    public CGColor FillColor { get; private set; }
    public CGColor StrokeColor { get; private set; }
    public void SetFillColor(CGColor color) => FillColor = color;
    public void SetStrokeColor(CGColor color) => StrokeColor = color;
    public void FillRect(CGRect rect) => Operations.Add($"fill {rect.X},{rect.Y},{rect.Width},{rect.Height}");
    public void StrokeRect(CGRect rect) => Operations.Add($"stroke {rect.X},{rect.Y},{rect.Width},{rect.Height}");
}

public partial struct CGRect
{
    public bool Contains(CGPoint point) => point.X >= X && point.X < X + Width && point.Y >= Y && point.Y < Y + Height;
}

public partial class CGImage : Foundation.NSObject { }
