/*
 * Lists the bool and string settings under the configuration's DevToggles object and saves the
 * edited ones. The constructor resolves the configuration service, reads DevToggles by reflection
 * and wraps each matching property in a switch or entry row. Those rows stay in one list for the
 * view model's life. SearchText narrows that list into FilteredSettings, and SaveCommand writes
 * each changed row back by name, as text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Forms.Commands;
using LORVINOR.Utilities;
using BradeNor.Debug.AppConfigSettings.Models;
using BradeNor.Debug.AppConfigSettings.ViewModels.Ancillary;

namespace BradeNor.Debug.AppConfigSettings.ViewModels
{
	public class AppConfigSettingsViewModel : ViewModelBase
	{
		#region Fields...

		readonly IAppConfiguration _appConfiguration;
		readonly IExtendedPropertyService _extendedPropertyService;
		readonly IStateMachine _stateMachine;
		readonly SmartObservableCollection<AppConfigSettingViewModelBase> _filteredSettings =
			new SmartObservableCollection<AppConfigSettingViewModelBase>();

		PropertyInfo _settingsPropertyInfo;
		List<AppConfigSettingViewModelBase> _appConfigSettings;

		string _searchText;

		#endregion

		public AppConfigSettingsViewModel()
		{
			_appConfiguration = MauiProgram.Services.GetRequiredService<IAppConfiguration>();

			// Each text or yes/no setting of the dev toggles, with the value it has now.
			var devToggles = SettingsPropertyInfo.GetValue(Settings);
			_appConfigSettings = SettingsPropertyInfo.PropertyType.GetProperties()
				.Where(x => x.PropertyType == typeof(bool) || x.PropertyType == typeof(string))
				.Select(x => x.PropertyType == typeof(bool)
					? (AppConfigSettingViewModelBase)new SwitchAppConfigSettingViewModel(x.Name, (bool)x.GetValue(devToggles))
					: new EntryAppConfigSettingViewModel(x.Name, x.GetValue(devToggles), x.PropertyType))
				.ToList();

			SaveCommand = new Command(Save);

			// Starts with an empty filter so every setting is listed.
			Filter(string.Empty);
		}

		#region Accessors...

		public ICommand SaveCommand { get; }

		public SmartObservableCollection<AppConfigSettingViewModelBase> FilteredSettings => _filteredSettings;

		public string SearchText
		{
			set
			{
				_searchText = value;
				Filter(value);
			}
		}
		/// <summary>
		/// Looked up by name once and cached; later reads reuse it.
		/// </summary>
		PropertyInfo SettingsPropertyInfo =>
			_settingsPropertyInfo ??= Settings.GetType().GetProperty("DevToggles");

		object Settings => _appConfiguration.Settings;

		#endregion

		#region Methods

		/// <summary>
		/// Trimmed, case-insensitive substring match on Name. For example, " log " matches
		/// EnableLogging, and empty text keeps every row.
		/// </summary>
		void Filter(string text)
		{
			var query = _appConfigSettings
				.Where(x => x.Name.Contains(text.Trim(), StringComparison.InvariantCultureIgnoreCase));

			_filteredSettings.Replace(query);
		}

		/// <summary>
		/// The changed settings are kept, so the app starts with them from now on.
		/// </summary>
		void Save()
		{
			// Only rows whose IsValueChanged holds are written; a null Value is passed on as null,
			// not as text.
			foreach (var setting in _appConfigSettings.Where(x => x.IsValueChanged))
				_appConfiguration.SaveSetting(setting.Name, setting.Value?.ToString());
		}

		#endregion
	}
}
