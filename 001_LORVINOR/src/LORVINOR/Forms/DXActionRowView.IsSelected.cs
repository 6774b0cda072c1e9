namespace LORVINOR.Forms;

public partial class DXActionRowView
{
	public static readonly BindableProperty IsSelectedProperty =
		BindableProperty.Create(nameof(IsSelected), typeof(bool), typeof(DXActionRowView), false);

	/// <summary>
	/// A selected row shows its icon and title in the selected colour on white.
	/// </summary>
	public bool IsSelected
	{
		get => (bool)GetValue(IsSelectedProperty);
		set => SetValue(IsSelectedProperty, value);
	}
}
