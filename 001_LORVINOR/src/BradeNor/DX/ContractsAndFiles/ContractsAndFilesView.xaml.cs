/*
 * Scroll view subclass whose constructor only loads its XAML markup.
 */
using Microsoft.Maui.Controls;

using LORVINOR.Forms;

namespace BradeNor.DX.ContractsAndFiles;

public partial class ContractsAndFilesView : ExtendedScrollView
{
	public ContractsAndFilesView()
	{
		InitializeComponent();
	}
}
