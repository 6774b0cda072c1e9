// Stand-in for the attributes of the Objective-C binding tools: those that generated bindings carry,
// and those that binding API definitions are written with. They only describe; nothing reads them.
namespace ObjCRuntime;

[Flags]
public enum BindingImplOptions { GeneratedCode = 1, Optimizable = 2 }

public enum ArgumentSemantic { None = -1, Assign = 0, Copy = 1, Retain = 2, Weak = 3, Strong = Retain, UnsafeUnretained = Assign }

[AttributeUsage(AttributeTargets.All)]
public sealed class BindingImplAttribute(BindingImplOptions options) : Attribute
{
    public BindingImplOptions Options { get; } = options;
}

[AttributeUsage(AttributeTargets.Delegate)]
public sealed class UserDelegateTypeAttribute(Type userDelegateType) : Attribute
{
    public Type UserDelegateType { get; } = userDelegateType;
}

[AttributeUsage(AttributeTargets.Method)]
public sealed class MonoPInvokeCallbackAttribute(Type delegateType) : Attribute
{
    public Type DelegateType { get; } = delegateType;
}

[AttributeUsage(AttributeTargets.Enum)]
public sealed class NativeAttribute : Attribute { }

[AttributeUsage(AttributeTargets.Constructor | AttributeTargets.Method)]
public sealed class DesignatedInitializerAttribute : Attribute { }

/// <summary>
/// This stub keeps only the base type and Name. The binding generator's BaseType attribute also
/// takes settings such as Events and Delegates, which cannot be given here.
/// </summary>
[AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class)]
public sealed class BaseTypeAttribute(Type baseType) : Attribute
{
    public Type BaseType { get; } = baseType;
    public string Name { get; set; }
}

[AttributeUsage(AttributeTargets.All)]
public sealed class AbstractAttribute : Attribute { }

[AttributeUsage(AttributeTargets.All)]
public sealed class StaticAttribute : Attribute { }

[AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class)]
public sealed class DisableDefaultCtorAttribute : Attribute { }

[AttributeUsage(AttributeTargets.All)]
public sealed class NullAllowedAttribute : Attribute { }

[AttributeUsage(AttributeTargets.Interface | AttributeTargets.Class)]
public sealed class CategoryAttribute : Attribute { }
