/*
 * Wraps one PredefinedRoutine as a dashboard workout tile and turns its duration, training type,
 * equipment, target region and tags into display strings and flags. Each property is computed from
 * the wrapped routine on every read, so a change to the routine appears the next time the view
 * reads it. No change notification is raised here. Premium status also depends on a remote
 * freemium toggle.
 */
using System;
using System.Linq;
using LORVINOR.Core.Utils;
using LORVINOR.Models;
using static LORVINOR.Core.ApplicationConstants.Values.AnalyticValues.Events;
using static LORVINOR.Core.Const.WorkoutsConst;
using static LORVINOR.Core.Utils.BrandSpecificLogicProvider;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    public partial class DXWorkoutViewModel
    {
        private readonly PredefinedRoutine _source;

        public DXWorkoutViewModel(PredefinedRoutine source)
        {
            _source = source;
        }

        public PredefinedRoutine Source => _source;

        /// <summary>
        /// Nutrition tiles show no duration label; every other type shows total minutes with a MIN
        /// suffix, so a 30-minute duration reads "30MIN".
        /// </summary>
        public string DifficultyLevel
        {
            get
            {
                // Walk tiles return the minutes text directly, while the other branch upper-cases
                // it, which gives the same text because the suffix is already upper case.
                // TotalMinutes is a double, so 22.5 minutes reads "22.5MIN".
                if (TrainingType == TrainingType.WalkLooseWeight)
                {
                    return $"{_source.Duration.TotalMinutes}MIN";
                }
                return TrainingType != TrainingType.Nutrition ? $"{_source.Duration.TotalMinutes}MIN".ToUpper() : "";
            }
        }

        /// <summary>
        /// Only GLUTES and STRETCH types, compared by upper-cased enum name, put the first
        /// equipment item before the region. With no equipment the text starts with " • " followed
        /// by the region.
        /// </summary>
        public string FirstSubtitle => new[] { "GLUTES", "STRETCH" }.Contains(TrainingType.ToString().ToUpper())
            ? $"{_source.Equipment.FirstOrDefault()} • {_source.TargetRegion.ToUpperInvariant()}"
            : _source.TargetRegion.ToUpperInvariant();

        /// <summary>
        /// Premium only when the remote freemium toggle is on and the routine itself is marked
        /// premium.
        /// </summary>
        public bool IsPremium => AppRemotePersonalizedConfigHelper.GetFreemiumPersonalizedWorkoutsToggle() && _source.IsPremium;

        public bool InverseLabelColor => DifficultyLevel is "BEGINNER" or "ADVANCED";

        public string BackgroundImage => _source.BackgroundImage;

        public bool IsNewWorkout => _source.Tags?.Any(tag => NewWorkoutTags.IsNewWorkout(tag.Name)) is true;

        /// <summary>
        /// The first tag whose name contains "REC" or equals "NEW_RELEASES" wins, with underscores
        /// turned into spaces, so "NEW_RELEASES" reads "NEW RELEASES". With no such tag, or no tags
        /// at all, the label is "New".
        /// </summary>
        public string NewLabelText => _source.Tags?.FirstOrDefault(tag => tag.Name?.Contains("REC") is true || tag.Name == "NEW_RELEASES")?.Name?.Replace('_', ' ') ?? "New";

        public string WorkoutTypeLabel => _source.TrainingType switch
        {
            TrainingType.Nutrition => "Meal Prep",
            _ => ""
        };

        public bool IsTextBased => TrainingType == TrainingType.WalkLooseWeight || _source.Tags?.Any(x => x.Name == NewWorkoutTags.ReferFriend) is true;

        public TrainingType TrainingType => _source.TrainingType;
    }
}
