namespace LORVINOR.Core
{
    /// <summary>
    /// The app's services, for code that is not handed them.
    /// </summary>
    public static class ServiceContainer
    {
        public static T Resolve<T>() => BradeNor.DependencyContainer.Resolve<T>();
    }

    /// <summary>
    /// The member's last choices on the billing forms, kept on the device.
    /// </summary>
    public interface IPFPreferences
    {
        /// <summary>
        /// Checking or savings, as last chosen; null when never chosen.
        /// </summary>
        string AccountType { get; }

        LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod PaymentMethod { get; }
    }

    public class PFPreferences : IPFPreferences
    {
        public string AccountType => Preferences.Default.Get<string>(nameof(AccountType), null);

        public LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod PaymentMethod =>
            Enum.TryParse<LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod>(Preferences.Default.Get<string>(nameof(PaymentMethod), null), out var method) ? method : LORVINOR.Models.DTO.PFX.CdeService.PaymentMethod.Card;
    }
}
