/*
 * Whether a password is added to an existing account (0) or a new one.
 */
namespace LORVINOR.Forms.DX.CreateAccount.Models
{
    public enum AddPasswordMode
    {
        ExistingAccount = 0,
        NewAccount
    }
}
