namespace BradeNor.Helpers;

/// <summary>
/// The opacity a control shows whether its command can run.
/// </summary>
public static class OpacityHelper
{
    public const double CanExecute = 1;

    public const double Disabled = 0.5;
}
