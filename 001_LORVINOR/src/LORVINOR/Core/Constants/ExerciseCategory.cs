namespace LORVINOR.Core.Constants
{
    /// <summary>
    /// The ids of the exercise categories that fitness targets stand for.
    /// </summary>
    public static class ExerciseCategory
    {
        public static class StrengthConstants { public const int Id = 1; }
        public static class PowerConstants { public const int Id = 2; }
        public static class HiitConstants { public const int Id = 3; }
        public static class CardioConstants { public const int Id = 4; }
        public static class MetconConstants { public const int Id = 5; }
    }
}
