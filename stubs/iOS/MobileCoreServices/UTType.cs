// Stand-in for MobileCoreServices' type identifiers: the identifiers as strings.
namespace MobileCoreServices;

public static partial class UTType
{
    public static readonly Foundation.NSString Image = new("public.image");
    public static readonly Foundation.NSString UTF32PlainText = new("public.utf32-plain-text");
}
