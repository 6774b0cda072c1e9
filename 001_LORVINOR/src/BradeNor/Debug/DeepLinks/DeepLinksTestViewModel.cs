using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Forms.Commands;
using PF.Utilities;

namespace BradeNor.Debug.DeepLinks
{
	/// <summary>
	/// Deep link search screen. Each search replaces FilteredDeepLinks with a new collection.
	/// </summary>
	public class DeepLinksTestViewModel : ViewModelBase
	{
		string _searchText;

		public SmartObservableCollection<DeepLinkItem> FilteredDeepLinks { get; private set; }

		public string SearchText
		{
			set
			{
				_searchText = value;

				FilterDeepLinks(value);
			}
		}

		void FilterDeepLinks(string value)
		{
			// The query source is a new empty list, so the result is always empty.
			var query =
				from x in new List<DeepLinkItem>()
				where x.Link.Contains(
					value?.Trim() ?? "",
					StringComparison.InvariantCultureIgnoreCase)
				select x;

			FilteredDeepLinks = new SmartObservableCollection<DeepLinkItem>(
				query
			);
		}

		#region Commands

		public ICommand DeepLinkSelectedCommand { get; }

		#endregion
	}
}
