namespace PF.Models
{
    /// <summary>
    /// Whether a workout belongs to an on-demand program or to a program of workouts.
    /// </summary>
    public enum ProgramType
    {
        Programz,
        OnDemand
    }

    /// <summary>
    /// The kind of programs the app's backend serves.
    /// </summary>
    public enum ProgramzApiType
    {
        Programz,
        OM
    }

    public static class ProgramzApiTypeExtensions
    {
        /// <summary>
        /// Whether programs are on-demand ones.
        /// </summary>
        public static bool IsOM(this ProgramzApiType type) => type == ProgramzApiType.OM;
    }
}
