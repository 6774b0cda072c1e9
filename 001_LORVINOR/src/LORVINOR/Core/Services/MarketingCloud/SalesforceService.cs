using Newtonsoft.Json;

namespace LORVINOR.Core.Services.MarketingCloud
{
    /// <summary>
    /// What the marketing service's logs name: the marketing contact (the signed-in member), the device and the
    /// service's state.
    /// </summary>
    public static class SalesforceService
    {
        public static Task<string> GetUserId() =>
            Task.FromResult(BradeNor.DependencyContainer.Resolve<IUserManager>().CurrentUserDetails?.AccountHolderKey);

        public static Task<string> GetDeviceId() => Task.FromResult(DeviceInfo.Current.Name);

        public static string StateManagerAsJson => JsonConvert.SerializeObject(new
        {
            Inbox = BradeNor.DependencyContainer.Resolve<IAppInboxService>().AppMessages.Count,
            Configured = !string.IsNullOrEmpty(LORVINOR.Core.Salesforce.SalesforceConst.MCAccessToken)
        });
    }
}
