/*
 * Shows the app's feature flags for viewing and searching. When the page appears it opens a
 * loading dialog and, on a background task, adds rows to one list in three steps. First comes a
 * "Remote" flag when the fetched flags are not the defaults, then each flag under the "Local"
 * object, then each static local flag. The dialog closes only after both the task and a minimum
 * delay end. The current search text then refills FilteredFlags from the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Forms.Commands;
using LORVINOR.Utilities;

namespace BradeNor.Debug.FeatureToggles
{
	public class FeatureTogglesViewModel : ViewModelBase
	{
		#region Fields...

		readonly IExtendedPropertyService _extendedPropertyService;
		readonly IDialogService _dialogService;
		readonly List<FeatureToggleViewModel> _flags = new();

		bool _isLoading;
		PropertyInfo _featureTogglesProperty;
		string _searchText;

		#endregion

		public FeatureTogglesViewModel()
		{
			_extendedPropertyService = DependencyContainer.Resolve<IExtendedPropertyService>();
			_dialogService = DependencyContainer.Resolve<IDialogService>();
		}

		#region Accessors...

		public bool IsLoading
		{
			set
			{
				_isLoading = value;

				OnPropertyChanged();
			}
		}

		public string SearchText
		{
			set
			{
				_searchText = value;

				Filter(value);
			}
		}

		public SmartObservableCollection<FeatureToggleViewModel> FilteredFlags { get; } =
			new SmartObservableCollection<FeatureToggleViewModel>();

		public ICommand SaveCommand { get; }

		#endregion

		#region ViewModelBase overrides

		public override async void PageAppearing()
		{
			var response = await _dialogService.StartLoadingAsync();

			var task = Task.Run(
				async () =>
					{
						var result = await _extendedPropertyService.GetFeatureFlagsAsync();

						// Only flags not taken from defaults are searched for a "Remote" property,
						// and its type must match that of the "Local" property.
						if (!result.UsedDefault)
						{
							var prop = result.Result.GetType()
											 .GetProperty("Remote", FeatureTogglesProperty.PropertyType.UnderlyingSystemType);
							if (prop != null)
								AddRemoteFlag(prop, _flags);
						}

						// Matches properties of type FlagProperty<FlagPriority<bool>>, each read from
						// the object behind FeatureTogglesProperty.
						var combinedProperties = FeatureTogglesProperty.PropertyType.UnderlyingSystemType.GetProperties()
					.Where(
						x => x.PropertyType.UnderlyingSystemType
						   == typeof(FlagProperty<FlagPriority<bool>>));
						foreach (var p in combinedProperties)
							AddCombinedFlag(p, _flags);

						var localProperties = result.Result.GetType()
		.GetProperties()
		.Where(x => x.PropertyType.UnderlyingSystemType == typeof(FlagProperty<bool>));
						foreach (var p in localProperties)
							AddLocalFlag(p, _flags);
					});

			// Keeps the dialog up for at least AppConstants.DialogMinDuration, even when loading
			// ends sooner.
			await Task.WhenAll(task, Task.Delay(AppConstants.DialogMinDuration));

			await _dialogService.EndSpecificLoadingAsync(response);

			// Filtering after loading lets a search typed during loading apply to the full list.
			Filter(_searchText);

			IsLoading = false;
		}

		#endregion

		#region Methods

		void AddRemoteFlag(PropertyInfo prop, List<FeatureToggleViewModel> flags)
		{
			// The value must deconstruct into two bools, on and enabled; anything else, null
			// included, adds no row.
			if (prop.GetValue(FeatureToggles) is not(bool switchedOn, bool isEnabled))
				return;

			var vm = new FeatureToggleViewModel(prop.Name, switchedOn, isEnabled);

			flags.Add(vm);
		}
		void AddCombinedFlag(PropertyInfo prop, List<FeatureToggleViewModel> flags)
		{
			// Reads the "Local" object first, then this property on it.
			if (prop.GetValue(
				FeatureTogglesProperty.GetValue(FeatureToggles)) is not(bool switchedOn, bool isEnabled))
				return;

			var vm = new FeatureToggleViewModel(prop.Name, switchedOn, isEnabled);

			flags.Add(vm);
		}
		static void AddLocalFlag(PropertyInfo prop, List<FeatureToggleViewModel> flags)
		{
			// Read as a static property. Only the first part is used, and the row gets IsEnabled
			// false.
			if (prop.GetValue(null) is not(bool switchedOn, _))
				return;

			var vm = new FeatureToggleViewModel(prop.Name, switchedOn, false);

			flags.Add(vm);
		}
		void Filter(string text)
		{
			// A null search counts as empty, so every flag matches.
			var query = _flags.Where(
				x => x.Name.Contains(text?.Trim() ?? "", StringComparison.InvariantCultureIgnoreCase));

			FilteredFlags.Reset(query);
		}

		#endregion

		#region Services

		/// <summary>
		/// Looked up once and cached; the lookup can give null if no "Local" property exists.
		/// </summary>
		PropertyInfo FeatureTogglesProperty =>
			_featureTogglesProperty ??= FeatureToggles
				.GetType()
				.GetProperty("Local");

		object FeatureToggles => _extendedPropertyService.FeatureToggles;

		#endregion
	}
}
