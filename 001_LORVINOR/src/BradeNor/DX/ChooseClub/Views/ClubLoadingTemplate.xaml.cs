/*
 * XAML template code-behind whose constructor only loads its markup.
 */
using Microsoft.Maui.Controls;

using LORVINOR.Forms;

namespace BradeNor.DX.ChooseClub.Views;

public partial class ClubLoadingTemplate
{
	public ClubLoadingTemplate()
	{
		InitializeComponent();
	}
}
