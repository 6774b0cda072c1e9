using LORVINOR.Core;
using Serilog;

namespace LORVINOR.ThirdPartyApis.PushIO
{
    /// <summary>
    /// The member as the push messaging service knows them: their id, once it is configured.
    /// </summary>
    public static class PushIOManager
    {
        public static string InMemoryCustomerId { get; private set; }

        /// <summary>
        /// Registers the signed-in member's id as the customer that push messages go to.
        /// </summary>
        public static void ConfigureCustomer()
        {
            InMemoryCustomerId = BradeNor.DependencyContainer.Resolve<IUserManager>().User?.Id;
            if (InMemoryCustomerId is not null)
                CustomerIdResolved();
        }

        public static void CustomerIdResolved() =>
            Log.ForContext(typeof(PushIOManager)).Information("Push customer {CustomerId} resolved", InMemoryCustomerId);
    }
}
