namespace BradeNor.DX.ChooseClub.Views.Map;

public partial class OfflineView : ContentView
{
	/// <summary>
	/// Map-side placeholder shown while offline; all content is in XAML.
	/// </summary>
	public OfflineView()
	{
		InitializeComponent();
	}
}
