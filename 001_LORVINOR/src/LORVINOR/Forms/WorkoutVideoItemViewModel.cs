/*
 * Backs the detail view of one exercise video. PageAppearing fetches the video for the stored Id,
 * and InitData fills Video, Description and Tags from it. The tag list is rebuilt on each load
 * while keeping the previously selected tag name selected. The derived properties read _tags:
 * TagsListDisplay picks the workout-type name or else the top-priority tag. Difficulty, Equipment
 * and BodyParts pick tags by category. Id must be set before PageAppearing runs, and the Tags
 * setter also raises a change for TagsListDisplay so bound labels refresh together.
 */
using LORVINOR.Core;
using LORVINOR.Core.Services;
using LORVINOR.Models;
using static LORVINOR.Models.ActivityModelExtension;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Windows.Input;
#nullable enable
namespace LORVINOR.Forms
{
    public partial class WorkoutVideoItemViewModel : ViewModelBase
    {
        #region Private Members
        private string _id;
        private ExerciseVideo _video;
        private string _duration;
        private string _description;
        private string _thumbnailURL;
        private string _videoURL;
        /// <summary>
        /// Starts empty so the derived tag properties return fallbacks before the first load.
        /// </summary>
        private List<WorkoutVideoTagViewModel> _tags = new List<WorkoutVideoTagViewModel>();
        private List<string> _tips;
        private ICommand _preparePlayerCommand;
        private string _trackingId;
        #endregion

        #region Public Properties

        #region Bindable Properties
        public string Id { set => SetProperty(ref _id, value); }
        public ExerciseVideo Video { get => _video; private set => SetProperty(ref _video, value); }
        public string Duration { set => SetProperty(ref _duration, value); }
        public string Description { set => SetProperty(ref _description, value); }
        public string ThumbnailURL { set => SetProperty(ref _thumbnailURL, value); }
        public string VideoURL { set => SetProperty(ref _videoURL, value); }
        public List<WorkoutVideoTagViewModel> Tags
        {
            set
            {
                SetProperty(ref _tags, value);
                // TagsListDisplay has no backing field, so its change is raised by hand whenever
                // the tag list is replaced.
                NotifyPropertyChanged(nameof(TagsListDisplay));
            }
        }
        public List<string> Tips { set => SetProperty(ref _tips, value); }
        public ICommand PreparePlayerCommand { set => SetProperty(ref _preparePlayerCommand, value); }
        public string TrackingId { set => SetProperty(ref _trackingId, value); }
        #endregion

        #region Derived Properties
        /// <summary>
        /// The first workout-type tag name wins; otherwise the lowest Priority tag. For tags
        /// Difficulty(p1) and Equipment(p0,"Dumbbell") with no workout type the result is
        /// "Dumbbell"; with no tags it is "".
        /// </summary>
        public string TagsListDisplay =>
            _tags.Where(t => t.CategoryType == ExerciseVideoAttribute.CategoryTypes.WORKOUT_TYPE)
                 .Select(t => t.Attribute.AttrTypeName)
                 .FirstOrDefault()
                 ?? _tags.OrderBy(t => t.Priority)
                       .Take(1)
                       .Select(t => t.Attribute.AttrTypeName)
                       .FirstOrDefault()
                 ?? "";

        /// <summary>
        /// The first difficulty tag with an attribute decides; an unparseable name maps to
        /// beginner, and no difficulty tag gives the enum's default value.
        /// </summary>
        public MemberProfile.FitnessExperiences Difficulty => _tags.Where(t => t.CategoryType == ExerciseVideoAttribute.CategoryTypes.DIFFICULTY_LEVEL)
                                                                   .Where(t => t.Attribute is not null)
                                                                   .Select(t => t.Attribute.AttrTypeName)
                                                                   .Select(n => Enum.TryParse<MemberProfile.FitnessExperiences>(n, out var r) ? r : MemberProfile.FitnessExperiences.beginner)
                                                                   .FirstOrDefault();
        /// <summary>
        /// The first equipment tag decides; names that are not Equipment members map to
        /// Equipment.None.
        /// </summary>
        public Equipment? Equipment => _tags.Where(t => t.CategoryType == ExerciseVideoAttribute.CategoryTypes.EQUIPMENT)
                                           .Select(t => t.Attribute.AttrTypeName)
                                           .Select(n => Enum.TryParse<Equipment>(n, out var r) ? r : ActivityModelExtension.Equipment.None)
                                           .FirstOrDefault();
        /// <summary>
        /// Every muscle-group tag name with an attribute, in tag order.
        /// </summary>
        public string[] BodyParts => _tags.Where(t => t.CategoryType == ExerciseVideoAttribute.CategoryTypes.MUSCLE_GROUPS)
                                         .Where(t => t.Attribute is not null)
                                         .Select(t => t.Attribute.AttrTypeName)
                                         .ToArray();

        #endregion
        #endregion

        #region Public Methods
        /// <summary>
        /// async void: a failed fetch is caught here and clears loading; a null response is treated as no video.
        /// </summary>
        public override async void PageAppearing()
        {
            try
            {
                // Uses the id stored through the Id setter; a null response passes null on to
                // InitData.
                var data = await _pfxService.GetExerciseVideoByIdAsync(_id);
                InitData(data?.Data);
            }
            catch (Exception)
            {
                IsLoading = false;
            }
        }
        #endregion

        #region Private Methods

        private void InitData(ExerciseVideo video)
        {
            // Loading ends first so both the no-video and the populated paths clear it.
            IsLoading = false;
            if (video is null)
            {
                return;
            }
            Video = video;

            Description = video.Description;

            // Each attribute becomes a new tag view model. A tag stays selected when its name
            // equals the first selected tag's name from the previous list. Ordering by a bool puts
            // false first, so workout-type tags move to the end and the rest keep their order:
            // [WorkoutType, Difficulty, Equipment] becomes [Difficulty, Equipment, WorkoutType].
            Tags = video.Attributes.Select(a => new WorkoutVideoTagViewModel(a)
            {
                IsSelected = a.AttrTypeName == _tags?.FirstOrDefault(x => x.IsSelected == true)?.Attribute.AttrTypeName
            }).OrderBy(x => x.CategoryType == ExerciseVideoAttribute.CategoryTypes.WORKOUT_TYPE).ToList();
        }
        #endregion
    }
}
