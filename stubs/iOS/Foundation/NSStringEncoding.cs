// Stand-in for Foundation's string encodings, mapped to .NET's.
using System.Text;

namespace Foundation;

/// <summary>
/// Foundation has more encodings than these three.
/// </summary>
public enum NSStringEncoding : ulong { ASCIIStringEncoding = 1, UTF8 = 4, Unicode = 10 }

public partial class NSString
{
    internal static Encoding GetEncoding(NSStringEncoding encoding) => encoding switch
    {
        NSStringEncoding.ASCIIStringEncoding => Encoding.ASCII,
        NSStringEncoding.Unicode => Encoding.Unicode,
        _ => Encoding.UTF8,
    };
}
