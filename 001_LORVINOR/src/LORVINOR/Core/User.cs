namespace LORVINOR.Core
{
    /// <summary>
    /// The signed-in member.
    /// </summary>
    public class User
    {
        public UserData UserData { get; set; }
    }

    /// <summary>
    /// The member's account data from the backend.
    /// </summary>
    public class UserData
    {
        public string AccountHolderKey { get; set; }

        public string EVar15 { get; set; }
    }
}
