/*
 * Lists cache entries, read afresh from the current MonkeyCache barrel each time the page appears.
 * A row can be opened on a details page or shared.
 */
using System.Collections.Generic;
using System.Windows.Input;
using MonkeyCache;
using Newtonsoft.Json;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces.Cache;
using LORVINOR.Forms;
using LORVINOR.Forms.Commands;

namespace BradeNor.Debug.CacheDebug
{
	public class CacheDebugViewModel : ViewModelBase
	{
		readonly CacheService _cacheService;

		IList<Banana> _entries;

		public CacheDebugViewModel()
		{
			OpenEntryCommand = new Command<Banana>(async entry => await Shell.Current.Navigation.PushAsync(new CacheDetailsDebugPage(entry)));
			// Shares the entry's Contents as text, with its Id as the share title.
			ShareCommand = new Command<Banana>(async entry => await Share.Default.RequestAsync(new ShareTextRequest(entry.Contents, entry.Id)));
		}

		public ICommand OpenEntryCommand { get; }
		public ICommand ShareCommand { get; }

		CacheService CacheService => _cacheService;

		public IList<Banana> Entries
		{
			get => _entries;
			set
			{
				_entries = value;

				OnPropertyChanged();
			}
		}

		public override void PageAppearing()
		{
			OnAppearingHandler();
		}
		void OnAppearingHandler()
		{
			// Replacing Entries as a whole raises one change notice for the list.
			Entries = Barrel.Current.GetBananas();
		}
	}
}
