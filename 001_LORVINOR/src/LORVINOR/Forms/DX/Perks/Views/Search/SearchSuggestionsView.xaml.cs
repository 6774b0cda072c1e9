/*
 * Search suggestions view code-behind that only loads its XAML layout.
 */
using LORVINOR.Forms.DX.Perks.ViewModels;

namespace LORVINOR.Forms.DX.Perks.Views.Search;

public partial class SearchSuggestionsView
{
	public SearchSuggestionsView( )
	{
		InitializeComponent();
	}
}
