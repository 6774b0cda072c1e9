/*
 * Row view whose OnPropertyChanged handler watches the view's own property changes and repaints
 * only when IsSelected changes.
 */
namespace LORVINOR.Forms;

public partial class DXActionRowView : DX.CustomControls.DXTouchableView
{
	public DXActionRowView()
	{
		InitializeComponent();
		PropertyChanged += OnPropertyChanged;
	}

	/// <summary>
	/// Write-only pass-through to the label text. Nothing is stored on the view.
	/// </summary>
	public string Title { set => Label.Text = value; }

	void OnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs args)
	{
		// Title and IsVisible changes leave the colours as they are.
		if (args.PropertyName == "Title" || args.PropertyName == "IsVisible")
		{
			return;
		}

		if (args.PropertyName == "IsSelected")
		{
			// Looks up both colours from the application resources at each selection change, so
			// the current resource values are used.
			var fabSelectedColor = (Color)Application.Current.Resources["FabSelectedColor"];
			var textWhite = (Color)Application.Current.Resources["TextWhite"];

			if (IsSelected)
			{
				Icon.Color = fabSelectedColor;
				Label.TextColor = fabSelectedColor;
				ActionRowRoot.BackgroundColor = textWhite;
			}
			else
			{
				// Selected colours are cleared rather than overwritten, so the icon, label and
				// root go back to whatever their styles or defaults give them.
				Icon.ClearValue(Microsoft.Maui.Controls.FontImageSource.ColorProperty);
				Label.ClearValue(Microsoft.Maui.Controls.Label.TextColorProperty);
				ActionRowRoot.ClearValue(Microsoft.Maui.Controls.View.BackgroundColorProperty);
			}
		}
	}
}
