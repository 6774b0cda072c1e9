/*
 * Subclass of DXAddPersonalDetailsPage with an empty constructor, so it adds nothing to the base
 * page.
 */
using Microsoft.Maui.Controls.Xaml;

namespace LORVINOR.Forms.DX.CreateAccount.Views;

public class DXAddPersonalDetailsGuestPage : DXAddPersonalDetailsPage
{
    public DXAddPersonalDetailsGuestPage()
    {
        
    }
}
