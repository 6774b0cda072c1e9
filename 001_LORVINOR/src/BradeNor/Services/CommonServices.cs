using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms;

namespace BradeNor.Services;

/// <summary>
/// The services every view model gets.
/// </summary>
public class CommonServices : ICommonServices
{
    public ICoreServices Core { get; } = new DeviceCoreServices();

    public PFServices PF { get; } = new();
}
