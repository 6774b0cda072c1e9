namespace LORVINOR.Core
{
    /// <summary>
    /// How far the member's detected region asks the app to change.
    /// </summary>
    public class ChangeLocationProvider
    {
        public enum RequiredChangeLevel
        {
            NotNeeded
        }

        public RequiredChangeLevel ChangeLevel { get; set; }
    }
}
