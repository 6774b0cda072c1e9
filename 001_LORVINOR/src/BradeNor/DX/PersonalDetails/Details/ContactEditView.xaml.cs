/*
 * Code-behind for the contact edit layout; it only loads its XAML.
 */
using PF.UI.SharedViews.TextCells.AllergyDetail;

namespace BradeNor.DX.PersonalDetails.Details
{
	public partial class ContactEditView : VerticalStackLayout
	{
		public ContactEditView()
		{
			InitializeComponent();
		}
	}
}
