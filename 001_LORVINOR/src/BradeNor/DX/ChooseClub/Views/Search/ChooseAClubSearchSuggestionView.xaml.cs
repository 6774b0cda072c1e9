/*
 * Suggestion row that builds a formatted title from a bound IGeoPlace, using the place text and
 * the search match. Only the title's first span is shown, in the TitleFormattedString element.
 */
using Focus.PlanFinder.Constants;
using LORVINOR.Forms;

namespace BradeNor.DX.ChooseClub.Views.Search;

public partial class ChooseAClubSearchSuggestionView : VerticalStackLayout
{
    private static readonly Style _regularTitleStyle;
    private static readonly Style _boldTitleStyle;
    

    public ChooseAClubSearchSuggestionView()
	{
		InitializeComponent();
	}

    public FormattedString Title { get; private set; }

    protected override void OnBindingContextChanged()
    {
        base.OnBindingContextChanged();

        var viewModel = BindingContext as IGeoPlace;

        // Any other binding context leaves the previous title in place.
        if (viewModel == null)
            return;

        SetTitle(viewModel.Text, viewModel.Match);
    }

    private void SetTitle(string address, string searchQuery)
    {
        Title = new FormattedString();
        if (!string.IsNullOrWhiteSpace(address))
        {
            Title = global::Focus.PlanFinder.Constants.Converters.ToLocationFormattedString(address, searchQuery);
        }
        // Cleared first so that a rebind replaces the text instead of appending to it; a blank
        // address leaves the element empty.
        TitleFormattedString.Spans.Clear();
        if (Title.Spans.Count > 0)
            TitleFormattedString.Spans.Add(Title.Spans[0]);
    }
}
