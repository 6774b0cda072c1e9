// Stand-in for Foundation's predicates and sort descriptors: a predicate is a managed test.
namespace Foundation;

public partial class NSPredicate : NSObject
{
    internal Func<NSObject, bool> Evaluate { get; init; }
}

public partial class NSSortDescriptor : NSObject { }
