namespace BradeNor.DX.ChooseClub.Models
{
	public partial class GetClubsRequest
	{
		/// <summary>
		/// What started the search.
		/// </summary>
		public enum TriggerType
		{
			ListViewSearchBar,
			ListViewLocationButton,
			MapViewSearchBar,
			MapViewLocationButton,
			MapViewStateICU,
			MapViewIntraCameraUpdate,
		}

		public TriggerType Trigger { get; set; }

		/// <summary>
		/// Whether the club nearest to the position is left unselected when the clubs arrive.
		/// </summary>
		public bool SkipAutoSelectClubAfterResult { get; set; }

		/// <summary>
		/// The place the search was made around, when it was made around one.
		/// </summary>
		public SearchCoordinate SearchCoordinate { get; set; }
	}

	public class SearchCoordinate
	{
		public string Query { get; set; }
	}
}
