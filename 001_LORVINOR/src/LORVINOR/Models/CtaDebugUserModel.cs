namespace LORVINOR.Models
{
    /// <summary>
    /// A test user whose call-to-action cards and keytag the debug pages ask for, and what they answered.
    /// </summary>
    public class CtaDebugUserModel
    {
        public string Login { get; set; }

        public string Password { get; set; }

        public string CountryCode { get; set; }

        public string AppVersion { get; set; }

        public string Keytag { get; set; }

        public string AddOnsKeytagText { get; set; }

        public string MessageText { get; set; }

        public string Error { get; set; }
    }
}
