using System.Windows.Input;
using LORVINOR.Forms;
using LORVINOR.Forms.Commands;
using BradeNor.Debug.AppConfigSettings.Models;
using BradeNor.Debug.AppConfigSettings.ViewModels.Ancillary;

namespace BradeNor.Debug.AppConfigSettings.ViewModels
{
	/// <summary>
	/// Detail page for one setting, with a read view and an edit view chosen by State.
	/// </summary>
	public class SettingDetailsViewModel : ViewModelBase
	{
		#region Fields...

		readonly AppConfigSettingViewModelBase _source;

		SettingDetailsState _state;
		string _editStateText;

		#endregion

		#region Accessors

		public ICommand ToolbarItemCommand { get; }

		public SettingDetailsState State
		{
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
			set
			{
				_editStateText = value;

				OnPropertyChanged();
			}
		}

		public string ReadStateText { get; }

		#endregion

		#region Methods

		/// <summary>
		/// async void, so any exception is not returned to the caller.
		/// </summary>
		async void ToolbarItemHandler()
		{
		}

		#endregion
	}
}
