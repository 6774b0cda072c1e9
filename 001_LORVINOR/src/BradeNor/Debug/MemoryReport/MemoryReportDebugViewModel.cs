using System.Collections.ObjectModel;
using System.Windows.Input;
using LORVINOR.Forms;
using LORVINOR.Forms.Commands;

namespace BradeNor.Debug.MemoryReport
{
	/// <summary>
	/// Memory report screen. Items is one fixed collection, and Update is the per-item hook for it.
	/// </summary>
	public class MemoryReportDebugViewModel : ViewModelBase
	{
		#region Fields...

		readonly ObservableCollection<MemoryItem> _items = new();

		#endregion

		#region Accessors...

		public ICommand GetReportCommand { get; }
		public ObservableCollection<MemoryItem> Items => _items;

		#endregion

		#region Methods

		void GetReportHandler()
		{
		}
		void Update(MemoryItem x)
		{
		}

		#endregion
	}
}
