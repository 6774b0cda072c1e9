using LORVINOR.Core;

namespace BradeNor;

/// <summary>
/// The services every view model gets.
/// </summary>
public interface ICommonServices
{
    ICoreServices Core { get; }

    /// <summary>
    /// The member backend's services.
    /// </summary>
    PFServices PF { get; }
}
