/*
 * One feature flag row: its name, whether it is on, whether it may be changed, and whether it
 * differs from the value it started with. Only SwitchedOn raises a change notice.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace BradeNor.Debug.FeatureToggles
{
	public class FeatureToggleViewModel : INotifyPropertyChanged
	{
		#region Fields
		
		readonly bool _initialValue;

		bool _switchedOn;
		bool _isEnabled = true;
		
		#endregion

		public FeatureToggleViewModel(string name, bool switchedOn, bool isEnabled)
		{
			Name = name;
			_initialValue = switchedOn;
			SwitchedOn = switchedOn;
			IsEnabled = isEnabled;
		}
		
		#region Accessors

		public string Name { get; }

		public bool SwitchedOn
		{
			set
			{
				_switchedOn = value;
				
				OnPropertyChanged();
			}
		}

		public bool IsEnabled
		{
			set => _isEnabled = value;
		}

		/// <summary>
		/// True only while the switch differs from the start value; turning it off and back on
		/// gives false again.
		/// </summary>
		public bool IsValueChanged => _initialValue != _switchedOn;
		
		#endregion

		#region INotifyPropertyChanged Members

		public event PropertyChangedEventHandler PropertyChanged;

		protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null) =>
			PropertyChanged?.Invoke(
				this,
				new PropertyChangedEventArgs(propertyName));

		#endregion
	}
}
