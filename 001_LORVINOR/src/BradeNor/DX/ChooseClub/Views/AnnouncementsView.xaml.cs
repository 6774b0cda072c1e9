/*
 * XAML view code-behind that only loads its markup, followed by an enumeration of announcement
 * categories.
 */
using Microsoft.Maui.Controls;

using LORVINOR.Forms.DX.ClubInfo.ViewModels;

namespace BradeNor.DX.ChooseClub.Views;

public partial class AnnouncementsView
{
	public AnnouncementsView()
	{
		InitializeComponent();
	}
}

public enum AnnouncementType
{
	All,
	Upcoming,
	Happening,
	Previous,
	None,
	PreAuthenticationView
}
