using System.Collections.ObjectModel;
using System.Windows.Input;
using LORVINOR.Forms;
using LORVINOR.Forms.Commands;

namespace BradeNor.Debug.MemoryReport
{
	/// <summary>
	/// Memory report screen. Items is one fixed collection, refilled row by row through Update from the tracked objects.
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

		public MemoryReportDebugViewModel()
		{
			GetReportCommand = new Command(GetReportHandler);
		}

		#region Methods

		void GetReportHandler()
		{
			_items.Clear();
			MemoryUtil.GetReport().ForEach(Update);
		}
		void Update(MemoryItem x)
		{
			_items.Add(x);
		}

		#endregion
	}
}
