namespace LORVINOR.Core.Const
{
    /// <summary>
    /// The tags the backend gives workouts.
    /// </summary>
    public static class WorkoutsConst
    {
        public static class NewWorkoutTags
        {
            public const string NewReleases = "NEW_RELEASES";

            /// <summary>
            /// A tile that offers to refer a friend rather than a workout.
            /// </summary>
            public const string ReferFriend = "REFER_FRIEND";

            /// <summary>
            /// A workout is new while it carries the new-releases tag or a recommendation one ("REC…").
            /// </summary>
            public static bool IsNewWorkout(string tag) => tag == NewReleases || tag?.StartsWith("REC", StringComparison.Ordinal) == true;
        }
    }
}
