namespace LORVINOR.Core
{
    public partial class UserData
    {
        /// <summary>
        /// The name the member signs in with: their email.
        /// </summary>
        public string UserName => Email;

        /// <summary>
        /// The holder of the account the member belongs to, where another member holds it; none for
        /// the member's own account.
        /// </summary>
        public AccountHolder FH { get; set; }
    }

    /// <summary>
    /// The member who holds an account.
    /// </summary>
    public class AccountHolder
    {
        public string Fullname { get; set; }
    }
}
