using BradeNor.Resources;
using Newtonsoft.Json;

namespace LORVINOR.Models
{
    public partial class MemberProfile
    {
        /// <summary>
        /// The member's fitness profile as the backend keeps it.
        /// </summary>
        public MemberFitnessProfile FitnessProfile { get; set; } = new();

        public double? Weight => FitnessProfile.Weight;

        public WeightUnits WeightUnits => FitnessProfile.WeightUnits;
    }

    /// <summary>
    /// The member's level and goal, height and weight each in the unit it was given in, and motivation.
    /// </summary>
    public class MemberFitnessProfile
    {
        public MemberProfile.FitnessExperiences? Level { get; set; }

        public string Goal { get; set; }

        public double? Height { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public HeightUnits HeightUnits { get; set; } = HeightUnits.Ft;

        public double? Weight { get; set; }

        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public WeightUnits WeightUnits { get; set; } = WeightUnits.Lbs;

        public string Motivation { get; set; }

        /// <summary>
        /// The level and target picked on their edits.
        /// </summary>
        public Premium.Models.FitnessProfile.FitnessLevelEnum? FitnessLevel { get; set; }

        public Premium.Models.FitnessProfile.FitnessTargetEnum? FitnessTarget { get; set; }
    }

    public static class BodyUnitsExtensions
    {
        public static string GetUnitName(this WeightUnits units) => units == WeightUnits.Kg ? Strings.WeightUnit_kg : Strings.WeightUnit_lb;

        public static string GetUnitName(this HeightUnits units) => units == HeightUnits.Cm ? Strings.HeightUnit_cm : Strings.HeightUnit_ft;

        /// <summary>
        /// The weight as the cards show it; the shared marker when there is none.
        /// </summary>
        public static string GetWeightString(this double? weight) =>
            weight?.ToString("0.#", System.Globalization.CultureInfo.InvariantCulture) ?? LORVINOR.Forms.DX.PersonalDetails.FitnessProfile.ViewModels.DXInfoCardViewModelBuilder.NoValue;

        public static string GetShortDisplayText(this MemberProfile.FitnessExperiences level) =>
            System.Globalization.CultureInfo.InvariantCulture.TextInfo.ToTitleCase(level.ToString());
    }
}
