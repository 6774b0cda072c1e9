/*
 * Code-behind for the contact read layout; it only loads its XAML.
 */
namespace BradeNor.DX.PersonalDetails.Details
{
	public partial class ContactReadView : VerticalStackLayout
	{
		public ContactReadView()
		{
			InitializeComponent();
		}
	}
}
