// Stand-in for Foundation's binding attributes (exports, fields, protocols, models, preservation):
// they only describe; nothing reads them.
using ObjCRuntime;

namespace Foundation;

public partial class ExportAttribute
{
    public ExportAttribute(string selector, ArgumentSemantic semantic) : this(selector) => ArgumentSemantic = semantic;
    public ArgumentSemantic ArgumentSemantic { get; set; }
}

/// <summary>
/// Only the two-argument constructor exists here; the platform's FieldAttribute also takes a symbol
/// name alone.
/// </summary>
[AttributeUsage(AttributeTargets.Property | AttributeTargets.Field)]
public sealed class FieldAttribute(string symbolName, string libraryName) : Attribute
{
    public string SymbolName { get; } = symbolName;
    public string LibraryName { get; } = libraryName;
}

[AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class)]
public sealed class ProtocolAttribute : Attribute
{
    public string Name { get; set; }
}

[AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class)]
public sealed class ModelAttribute : Attribute { }

[AttributeUsage(AttributeTargets.Interface, AllowMultiple = true)]
public sealed class ProtocolMemberAttribute : Attribute
{
    public bool IsRequired { get; set; }
    public bool IsProperty { get; set; }
    public bool IsStatic { get; set; }
    public string Name { get; set; }
    public string Selector { get; set; }
    public Type PropertyType { get; set; }
    public string GetterSelector { get; set; }
    public ArgumentSemantic ArgumentSemantic { get; set; }
    public Type[] ParameterType { get; set; }
    public bool[] ParameterByRef { get; set; }
}

[AttributeUsage(AttributeTargets.All)]
public sealed class PreserveAttribute : Attribute
{
    public bool AllMembers { get; set; }
    public bool Conditional { get; set; }
}

/// <summary>Passed to a base constructor to say that the subclass initializes the object itself.</summary>
public sealed class NSObjectFlag
{
    public static readonly NSObjectFlag Empty = null;
}
