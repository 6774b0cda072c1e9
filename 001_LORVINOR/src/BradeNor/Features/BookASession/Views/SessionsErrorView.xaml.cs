/*
 * Code-behind whose constructor only loads the XAML-declared error view.
 */
namespace BradeNor.Features.BookASession.Views;

public partial class SessionsErrorView
{
	public SessionsErrorView()
	{
		InitializeComponent();
	}
}
