/*
 * Lists one test deep link per intent type and opens a chosen one through the app delegate's URL
 * handler, as an incoming link would. SearchText narrows the list by link text.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Forms.Commands;
using LORVINOR.Utilities;

namespace BradeNor.Debug.DeepLinks
{
	public class DeepLinksTestViewModel : ViewModelBase
	{
		string _searchText;
		/// <summary>
		/// Every IntentTypes value except None becomes an item.
		/// </summary>
		readonly List<DeepLinkItem> _deepLinks = Enum.GetValues<IntentTypes>().Where(t => t != IntentTypes.None).Select(t => new DeepLinkItem(t)).ToList();

		/// <summary>
		/// A selected link opens the app as the system would, with the link on the path.
		/// </summary>
		public DeepLinksTestViewModel(string path)
		{
			DeepLinkSelectedCommand = new Command<DeepLinkItem>(item =>
				MauiUIApplicationDelegate.Current.OpenUrl(UIKit.UIApplication.SharedApplication, new Foundation.NSUrl(path + item.Link), new Foundation.NSDictionary()), item => item is not null);
			FilterDeepLinks(null);
		}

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
			var query =
				from x in _deepLinks
				where x.Link.Contains(
					value?.Trim() ?? "",
					StringComparison.InvariantCultureIgnoreCase)
				select x;

			// A new collection is built each time, so the property change notice below tells
			// bindings to switch to it.
			FilteredDeepLinks = new SmartObservableCollection<DeepLinkItem>(
				query
			);
			OnPropertyChanged(nameof(FilteredDeepLinks));
		}

		#region Commands

		public ICommand DeepLinkSelectedCommand { get; }

		#endregion
	}
}
