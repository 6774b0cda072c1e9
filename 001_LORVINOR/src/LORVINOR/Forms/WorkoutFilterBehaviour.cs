using LORVINOR.Models;

namespace LORVINOR.Forms
{
    /// <summary>
    /// Handles the workout filter behaviour.
    /// </summary>
    public partial class WorkoutFilterBehaviour
    {
        /// <summary>
        /// These names are not used anywhere in this class.
        /// </summary>
        private const string TEXT_ONLY_NAME = "WRITTEN_GUIDE";
        private const string TEXT_ONLY_TAG = "TEXT";
		private readonly List<WorkoutFilterGroupModel> _filters = [];
		private readonly List<WorkoutFilterGroupModel> _standardFilters = [];
		private readonly List<WorkoutFilterGroupModel> _mexicanFilters = [];

        public WorkoutFilterBehaviour( List<TrainerModel> trainers = null )
        {
			_filters = new List<WorkoutFilterGroupModel>();
            // The list order sets the left-column order in the modal; the Spanish list below must
            // keep the same order.
            _standardFilters = new List<WorkoutFilterGroupModel>() {BuyTab.GetBuyTrainersFilter( trainers ), BuyTab.GetBuyDurationsFilter(), BuyTab.GetBuyEquipmentsFilter(),
            BuyTab.GetBuyWorkoutFocusFilter(), BuyTab.GetBuyWorkoutTypeFilter(), BuyTab.GetBuyTrainingsFilter() }; // Order from the left column
            _filters.AddRange(_standardFilters);
            // Groups added after the standard list fill the right column.
            _filters.Add(BuyTab.GetBuyExerciseTypeFilter()); // Right column  
            _filters.Add(BuyTab.GetBuyExerciseCoachesFilter());
            _filters.Add(BuyTab.GetBuyYogaPosesFilter());
            // The Spanish set repeats every group with isSpanishTranslation, so both sets have the
            // same groups in the same order.
            _mexicanFilters = new List<WorkoutFilterGroupModel>() { BuyTab.GetBuyTrainersFilter( trainers, isSpanishTranslation: true), BuyTab.GetBuyDurationsFilter(isSpanishTranslation: true), BuyTab.GetBuyEquipmentsFilter(isSpanishTranslation: true),
            BuyTab.GetBuyWorkoutFocusFilter(isSpanishTranslation: true), BuyTab.GetBuyWorkoutTypeFilter(isSpanishTranslation: true), BuyTab.GetBuyTrainingsFilter(isSpanishTranslation: true) }; // Order from the left column
            _mexicanFilters.Add(BuyTab.GetBuyExerciseTypeFilter(isSpanishTranslation: true)); // Right column  
            _mexicanFilters.Add(BuyTab.GetBuyExerciseCoachesFilter(isSpanishTranslation: true));
            _mexicanFilters.Add(BuyTab.GetBuyYogaPosesFilter(isSpanishTranslation: true));
        }

        /// <summary>
        /// Gets the filters
        /// </summary>
        public List<WorkoutFilterGroupModel> Filters => LocalManager.IsMexicanCountry && LocalManager.IsMobileUpdateUSOnly == false ? _mexicanFilters : _filters;
    }

    /// <summary>
    /// Represents a group of filter items.
    /// </summary>
    public class WorkoutFilterGroupModel
    {
		/// <summary>
		/// Items starts as an empty list, but the setter accepts null.
		/// </summary>
		private List<BaseFilterItemModel> _items = [];
        /// <summary>
        /// Initializes a new instance of the <see cref="WorkoutFilterGroupModel"/> class.
        /// </summary>
        /// <param name="groupType">The group type of the filter.</param>
        public WorkoutFilterGroupModel(GroupType groupType)
        {
            GroupType = groupType;
        }

        /// <summary>
        /// Gets the group type of the filter.
        /// </summary>
        public GroupType GroupType { get; }

        /// <summary>
        /// Gets or sets the list of items associated with the filter.
        /// </summary>
        public List<BaseFilterItemModel> Items
        {
            get => _items;
            set => _items = value;
        }

        /// <summary>
        /// Gets or sets the maximum chips to display for each column.
        /// </summary>
        public int MaxColumn
        {
            get;
            set;
        }
    }

	/// <summary>
    /// Represents the base class for filter items.
    /// </summary>
    public abstract partial class BaseFilterItemModel
	{
        /// <summary>
        /// A lambda the compares the routine and the predefined routine,
        /// The return will tell if the predefined routine is matched or not.
        /// For each workout, the delegate function will be invoked to determine whether the workout matches the filter criteria.
        /// </summary>
        protected Func<PredefinedRoutine, bool>? _objToMatch;
		
		private string _displayName = ""; 

		private List<string> _filterValues = [];

		private string _icon = "";

        private string? _imageName;

        private string _name = "";

        /// <summary>
        /// The order and weight fields default to -1 until the language-specific values are set.
        /// </summary>
        private int _orderEn = -1;

        private int _orderEs = -1;

		private string? _selectedImageName;

		private List<string>? _tagNames;

		private int _weightEn = -1;

		private int _weightEs = -1;

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseFilterItemModel"/> class.
        /// </summary>
        /// <param name="groupType">The group type that the filter item is shown in the modal.</param>
        public BaseFilterItemModel(GroupType groupType)
        {
            GroupType = groupType;
        }

        /// <summary>
        /// Gets the group type that the filter item is shown in the modal.
        /// </summary>
        public GroupType GroupType { get; }

        /// <summary>
        /// Gets or sets the name of the filter item.
        /// </summary>
        public string Name
        {
            get => _name;
            set => _name = value;
        }

        /// <summary>
        /// Gets or sets the tag names of the filter item.
        /// Tag name is the corresponding name of a filter item in Azure CMS,
        /// which is used as the tag key when writing the data into the app db.
        /// </summary>
        public List<string>? TagNames
        {
            set => _tagNames = value;
        }

        /// <summary>
        /// Gets or sets the values to filter for the filter item.
        /// </summary>
        public List<string> FilterValues
        {
            get => _filterValues;
            set => _filterValues = value;
        }

        /// <summary>
        /// Gets or sets the display name for the filter item to be displayed in the UI.
        /// This can be used in place of Name property when the filter is a place holder for a different filter.
        /// </summary>
        public string DisplayName
        {
            get => _displayName;
            set => _displayName = value;
        }

        /// <summary>
        /// Gets or sets the icon for the filter item.
        /// </summary>
        public string Icon
        {
            get => _icon;
            set => _icon = value;
        }

        /// <summary>
		/// Gets the order in which the filter item will be displayed within its group.
		/// </summary>
		public int Order => LocalManager.IsSpanish ? _orderEs : _orderEn;

        /// <summary>
        /// Gets or sets the order for the English.
        /// </summary>
        public int OrderEn
        {
            set => _orderEn = value;
        }

        /// <summary>
        /// Gets or sets the order for the Spanish.
        /// </summary>
        public int OrderEs
        {
            set => _orderEs = value;
        }

        /// <summary>
        /// Gets or sets the image name for the filter item when not selected.
        /// </summary>
        public string ImageName
        {
            set => _imageName = value;
        }

        /// <summary>
        /// Gets or sets the selected image name for the filter item.
        /// </summary>
        public string SelectedImageName
        {
            set => _selectedImageName = value;
        }

        /// <summary>
        /// Gets the weight for the filter item.
        /// </summary>
        public int Weight => LocalManager.IsSpanish ? _weightEs : _weightEn;

        /// <summary>
        /// Gets or sets the weight for the English.
        /// </summary>
        public int WeightEn
        {
            set => _weightEn = value;
        }

        /// <summary>
        /// Gets or sets the weight for the Spanish.
        /// </summary>
        public int WeightEs
        {
            set => _weightEs = value;
        }

        /// <summary>
        /// Sets up the delegate that decides whether a workout matches the filter criteria.
        /// </summary>
        protected abstract void EvaluateMatchCriteria();
	}
}
