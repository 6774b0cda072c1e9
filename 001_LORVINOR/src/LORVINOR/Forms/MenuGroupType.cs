/*
 * Groups a menu's entries fall under, such as account, club, help and legal.
 */
namespace LORVINOR.Forms
{
    public enum MenuGroupType
    {
        MyAccount,
        MyClub,
        Help,
        Legal,
        Shop,
        Info,
    }
}
