/*
 * Map button whose write-only Icon and ClickedCommand setters pass values straight to the inner
 * image's source and command.
 */
using BradeNor.CustomControls;

using System.Windows.Input;

namespace BradeNor.DX.ChooseClub.Views.Map;

public partial class MapButton : ExtendedBorder
{
	public MapButton()
	{
		InitializeComponent();
	}

	public string Icon { set => MapButtonImage.Source = value; }

	public new ICommand ClickedCommand { set => MapButtonImage.Command = value; }
}
