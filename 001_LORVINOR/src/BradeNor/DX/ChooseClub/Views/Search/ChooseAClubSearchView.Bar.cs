using BradeNor.DX.ChooseClub.ViewModels;

namespace BradeNor.DX.ChooseClub.Views.Search;

/// <summary>
/// The search bar: its text, the places it suggests for it, and its focus, which is the bar's own.
/// </summary>
public partial class ChooseAClubSearchView : ContentView
{
	ISearchViewModel _itemsSource;

	/// <summary>
	/// The search whose suggestions the bar lists.
	/// </summary>
	public ISearchViewModel ItemsSource
	{
		get => _itemsSource;
		set
		{
			_itemsSource = value;
			Suggestions.BindingContext = value;
		}
	}

	public string Text
	{
		get => Bar.Text;
		set => Bar.Text = value;
	}

	protected override void OnParentSet()
	{
		base.OnParentSet();
		Bar.Focused -= BarFocusChanged;
		Bar.Unfocused -= BarFocusChanged;
		Bar.Focused += BarFocusChanged;
		Bar.Unfocused += BarFocusChanged;
	}

	void BarFocusChanged(object sender, FocusEventArgs e) => ((IView)this).IsFocused = e.IsFocused;

	public new void Unfocus() => Bar.Unfocus();
}
