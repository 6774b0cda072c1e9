/*
 * A setting row: its name, its start value and its current Value, and whether Value has changed
 * since.
 */
using System;
using LORVINOR.Forms.DX;

namespace BradeNor.Debug.AppConfigSettings.ViewModels.Ancillary
{
	public abstract class AppConfigSettingViewModelBase : NotifyPropertyChanged
	{
		const string NullValue = "null";

		protected AppConfigSettingViewModelBase(string name, object value, Type valueType)
		{
			Name = name;
			InitialValue = value;
			ValueType = valueType;

			// A null start leaves Value null; a bool stays boxed, and any other value becomes its
			// text.
			if (value != null)
				OnPropertyChanged();

			void OnPropertyChanged() =>
				Value = ValueType == typeof(bool)
					? value
					: value.ToString();
		}

		#region Accessors

		Type ValueType { get; }

		protected object InitialValue { get; }

		public string Name { get; }

		public string ValidationError { get; }

		public object Value { get; protected set; }

		/// <summary>
		/// Objects compare by reference. A null start whose Value reads "null" counts as unchanged,
		/// because both sides of the second test are false.
		/// </summary>
		public bool IsValueChanged =>
			InitialValue != Value && (InitialValue != null || Value?.ToString() != NullValue);

		#endregion
	}
}
