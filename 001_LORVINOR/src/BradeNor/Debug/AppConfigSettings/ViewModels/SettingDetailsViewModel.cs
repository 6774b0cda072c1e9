/*
 * Backs a page for one setting, shown read-only first and then in an edit field. It keeps the row
 * it was opened for. On the second toolbar tap it writes the edited text into that row and leaves
 * the page, so the row's IsValueChanged decides whether a later save picks it up.
 */
using System.Windows.Input;
using LORVINOR.Forms;
using LORVINOR.Forms.Commands;
using BradeNor.Debug.AppConfigSettings.Models;
using BradeNor.Debug.AppConfigSettings.ViewModels.Ancillary;

namespace BradeNor.Debug.AppConfigSettings.ViewModels
{
	public class SettingDetailsViewModel : ViewModelBase
	{
		#region Fields...

		readonly AppConfigSettingViewModelBase _source;

		SettingDetailsState _state;
		string _editStateText;

		#endregion

		public SettingDetailsViewModel(AppConfigSettingViewModelBase source)
		{
			_source = source;
			SettingKey = source.Name;
			ReadStateText = source.Value?.ToString();
			ToolbarItemText = "Edit";
			ToolbarItemCommand = new Command(ToolbarItemHandler);
			State = SettingDetailsState.Read;
		}

		#region Accessors

		public ICommand ToolbarItemCommand { get; }

		public SettingDetailsState State
		{
			get => _state;
			set
			{
				_state = value;

				OnPropertyChanged();
			}
		}

		public string ToolbarItemText { get; }

		public string SettingKey { get; }

		public string EditStateText
		{
			get => _editStateText;
			set
			{
				_editStateText = value;

				OnPropertyChanged();
			}
		}

		public string ReadStateText { get; }

		#endregion

		#region Methods

		async void ToolbarItemHandler()
		{
			// The first tap opens the field with the value; the next one sets the setting to what it holds.
			if (_state == SettingDetailsState.Read)
			{
				EditStateText = ReadStateText;
				State = SettingDetailsState.Edit;
				return;
			}

			// A switch row is on only if the text parses as true: "True" gives on, while "yes" or
			// empty text gives off.
			if (_source is SwitchAppConfigSettingViewModel switchSetting)
				switchSetting.SwitchedOn = bool.TryParse(_editStateText, out var on) && on;
			else if (_source is EntryAppConfigSettingViewModel entrySetting)
				entrySetting.Text = _editStateText;

			// Returns to the previous page only after the row holds the new value.
			await Shell.Current.Navigation.PopAsync();
		}

		#endregion
	}
}
