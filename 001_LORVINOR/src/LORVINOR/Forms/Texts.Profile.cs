/*
 * Maps the fitness profile builder's text names to string resources; each one is read on every
 * access.
 */
using BradeNor.Resources;

namespace LORVINOR.Forms
{
    public static partial class Texts
    {
        public static string ProfileBuilderInfoCardsEmptyValueText => Strings.DXFitnessProfile_NoValue;

        public static string ProfileBuilderHeightText => Strings.HeightText;

        public static string ProfileBuilderWeightText => Strings.WeightText;

        public static string ProfileBuilderInfoCardsLevelText => Strings.FitnessLevelText;
    }
}
