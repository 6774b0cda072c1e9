namespace BradeNor;

/// <summary>
/// An object of the app, made with the services every view model gets.
/// </summary>
public class BradeNorObject(ICommonServices commonServices)
{
    public ICommonServices CommonServices { get; } = commonServices;
}
