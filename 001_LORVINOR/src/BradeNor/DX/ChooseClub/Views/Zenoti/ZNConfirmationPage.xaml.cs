/*
 * Page code-behind whose constructor only loads its XAML markup.
 */
using Microsoft.Maui.Controls;

using LORVINOR.Forms;

namespace BradeNor.DX.ChooseClub.Views.Zenoti;

public partial class ZNConfirmationPage
{
	public ZNConfirmationPage()
	{
		InitializeComponent();
	}
}
