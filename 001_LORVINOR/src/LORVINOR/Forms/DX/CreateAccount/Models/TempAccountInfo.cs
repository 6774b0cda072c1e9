namespace LORVINOR.Forms.DX.CreateAccount.Models
{
    /// <summary>
    /// Plain holder for name and country while an account is being created; raises no change
    /// notifications, so bindings will not see later edits.
    /// </summary>
    public class TempAccountInfo
    {
        private string _firstName;
        private string _lastName;
        private string _country;

        /// <summary>
        /// First Name
        /// </summary>
        /// <value>The first name.</value>
        public string FirstName
        {
            // Null until assigned; no trimming or validation happens here.
            get { return _firstName; }
            set => _firstName = value;
        }

        /// <summary>
        /// Last name
        /// </summary>
        /// <value>The last name.</value>
        public string LastName
        {
            get { return _lastName; }
            set => _lastName = value;
        }

        /// <summary>
        /// Country
        /// </summary>
        /// <value>The country.</value>
        public string Country
        {
            get { return _country; }
            set => _country = value;
        }
    }
}
