namespace LORVINOR.Forms.BillingInfo.Models
{
    /// <summary>
    /// The keys the popups' display settings and history are kept under, and an alert's name.
    /// </summary>
    public static class BillingAlertKeys
    {
        extension(BillingAlert)
        {
            public static string AlertDisplaySettings => "AlertDisplaySettings";

            public static string AlertDisplayHistory => "AlertDisplayHistory";
        }

        extension(BillingAlert alert)
        {
            public string AlertName => alert.ToString();
        }
    }
}
