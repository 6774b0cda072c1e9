// Stand-in for UniformTypeIdentifiers' content types: a type is its identifier.
namespace UniformTypeIdentifiers;

public partial class UTType : Foundation.NSObject
{
    UTType(string identifier) => Identifier = identifier;
    public string Identifier { get; }
    public static UTType Image { get; } = new("public.image");
    public static UTType Movie { get; } = new("public.movie");
    public static UTType UTF8PlainText { get; } = new("public.utf8-plain-text");
}
