using LORVINOR.Core;
using LORVINOR.Forms;
using LORVINOR.Forms.DX.LinkMembership.ViewModels;

namespace BradeNor.Views
{
    /// <summary>
    /// Links the membership of the member ID a link names to the account, at the member's home club.
    /// </summary>
    public partial class LinkMemberViewController : ContentPage
    {
        public LinkMemberViewController(Club club, string memberId)
        {
            InitializeComponent();
            Title = club.Name;
            BindingContext = ActivatorUtilities.CreateInstance<DXLinkMembershipCheckViewModel>(MauiProgram.Services, memberId);
        }
    }
}
