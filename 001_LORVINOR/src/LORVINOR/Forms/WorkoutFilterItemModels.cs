using LORVINOR.Forms.DX.Workouts;
using LORVINOR.Models;
using Realms;
using System.Reflection;
using System.Text.Json.Serialization;
using LORVINOR.Core;

namespace LORVINOR.Forms;

/// <summary>
/// Represents a single filter item.
/// </summary>
public class FilterItemModel : BaseFilterItemModel
{
	/// <summary>
	/// Initializes a new instance of the <see cref="FilterItemModel"/> class.
	/// </summary>
	/// <param name="groupType">The group type that the filter item is shown in the modal.</param>
	public FilterItemModel(GroupType groupType) : base(groupType)
	{
	}

	/// <summary>
	/// Evaluates whether a workout matches the specified filter criteria.
	/// </summary>
	protected override void EvaluateMatchCriteria()
	{
		// Get the property info from PredefinedRoutine
		var propertyInfo = typeof(PredefinedRoutine).GetProperty(GroupType.ToString());
		// The group type name must match a PredefinedRoutine property name; if it does not, no
		// matcher is set.
		if (propertyInfo is null)
			return;

		_objToMatch = n =>
		{
			// Get the value of the property for 'n'
			var property = propertyInfo.GetValue(n);
			if (property is null)
				return false;

			// Convert non-string collections (e.g., RealmInteger, List) to List<string>
			if (property is not string && property is System.Collections.IEnumerable enumerable)
			{
				// Collection elements are compared by their ToString form, with null elements
				// dropped first.
				var list = enumerable.Cast<object>().Select(x => x?.ToString()).Where(x => x != null).ToList();
				return FilterValues.Any(filterValue => list.Contains(filterValue));
			}

			// Handle special cases
			if (GroupType == GroupType.Training)
				return FilterValues.Any(x => x != "None" && !LocalManager.PreferredWorkoutLocation.ToString().StartsWith(x) && x != "Yoga");

			// Convert property to string for comparison
			var propertyToString = property.ToString() ?? string.Empty;

			// Coach and category values use substring matching, so a value also matches longer
			// names containing it; other groups need an exact string match.
			return (GroupType == GroupType.Exercise_Coach || GroupType == GroupType.Category) ? FilterValues.Any(x => propertyToString.Contains(x)) : FilterValues.Any(x => propertyToString == x);
		};
    }

}

/// <summary>
/// Represents a filter item that does nothing when the Apply button is clicked.
/// </summary>
public class NoneFilterItemModel : BaseFilterItemModel
{
	/// <summary>
	/// Initializes a new instance of the <see cref="NoneFilterItemModel"/> class.
	/// </summary>
	/// <param name="groupType">The group type that the filter item is shown in the modal.</param>
	public NoneFilterItemModel(GroupType groupType) : base(groupType)
	{
	}

	/// <summary>
	/// Evaluates the match criteria for the filter item.
	/// </summary>
	protected override void EvaluateMatchCriteria()
    {
        // Get the property info from PredefinedRoutine
        var propertyInfo = typeof(PredefinedRoutine).GetProperty(GroupType.ToString());
        if (propertyInfo is null)
            return;

        // Equals compares the raw property value against the string filter values, so only
        // string-typed properties can ever match.
        _objToMatch = n =>
        {
            // Get the value of the property for 'n'
            var property = propertyInfo.GetValue(n); 
            // The return value will be if it's value is in the 'FilterValue' list
            return FilterValues.Any(x => property?.Equals(x) is true);
        };
    }
}

/// <summary>
/// Represents a filter item for time-based filtering.
/// </summary>
public class TimeFilterItemModel : BaseFilterItemModel
{
    /// <summary>
    /// Initializes a new instance of the <see cref="TimeFilterItemModel"/> class.
    /// </summary>
    /// <param name="groupType">The group type that the filter item is shown in the modal.</param>
    public TimeFilterItemModel(GroupType groupType) : base(groupType)
    {
    }

    public TimeSpan? EndTime
    {
        get;
        set;
    }

    public TimeSpan? StartTime
    {
        get;
        set;
    }

    /// <summary>
    /// Evaluates the match criteria for the filter item.
    /// </summary>
    protected override void EvaluateMatchCriteria()
    {
        // Get the property info from PredefinedRoutine
        var propertyInfo = typeof(PredefinedRoutine).GetProperty(GroupType.ToString());
        if (propertyInfo is null)
            return;

        _objToMatch = n =>
        {
            var workoutLocation = n.Location;
            // Mixed workouts are treated as the member's preferred location, so they pass the
            // location check below.
            if (workoutLocation is WorkoutLocation.Mixed)
                workoutLocation = LocalManager.PreferredWorkoutLocation; // Treat mixed as preferred location

            // Get the value of the property for 'n'
            var property = propertyInfo.GetValue(n); 
            // Workouts in any location other than the preferred one never match a time filter.
            if (property is null || workoutLocation.ToString() != LocalManager.PreferredWorkoutLocation.ToString())
                return false;

            // Convert non-string collections (e.g., RealmInteger, List) to List<string>
            if (property is not string && property is System.Collections.IEnumerable enumerable)
                return enumerable.Cast<object>().Any(valueInList => long.TryParse(valueInList?.ToString(), out _));
            
            var workoutTime = LocalManager.WorkoutMinutesPreferenceFor(n.DefaultId);
            var userLocation = LocalManager.PreferredWorkoutLocation.GetDescription() ?? string.Empty;

            // StartTime is inclusive: with StartTime at 20 minutes, a 20-minute workout passes.
            var resStart = StartTime is null || workoutTime >= StartTime?.TotalMinutes; // >=

            // EndTime is exclusive, so with 20 to 30 minutes a 30-minute workout fails; yoga
            // workouts and yoga members skip the upper bound.
            var resEnd =
                workoutLocation == WorkoutLocation.Yoga ||
                userLocation == WorkoutLocation.Yoga.ToString() ||
                (userLocation == WorkoutLocation.Mixed.ToString() && workoutLocation == WorkoutLocation.Yoga) ||
                EndTime is null ||
                workoutTime < EndTime?.TotalMinutes; // < end is less than not equal to

            return resStart && resEnd;
        };
	}
}
