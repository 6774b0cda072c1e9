using BradeNor;
using LORVINOR.Core;
using LORVINOR.Core.Extensions;
using LORVINOR.Utilities;
using Newtonsoft.Json;
using Security;

namespace LORVINOR.Forms.Services
{
    public partial class KeytagService
    {
        public string ExtendQrCodeIfNeeded(string code, bool showSource) =>
            showSource ? code + typeof(QRCodeSuffix).GetField(nameof(QRCodeSuffix.Mobile)).GetCustomAttributes(typeof(EnumHelperAttribute), false).Cast<EnumHelperAttribute>().Single().Value : code;

        public Task<byte[]> GenerateQrCode(string code) =>
            Task.Run(() => DependencyService.Get<IQrCodeGenerator>().CreateDefaultKeytag(code));

        /// <summary>
        /// Asks the backend for the message the member's club has for them when they check in.
        /// </summary>
        public async Task<string> GetKeytagActiveMessage(string ClubId, string profileId, string programId, string MemberType, string PromoCode,
            string Email, List<string> MembershipType, DateTime? BirthDate, string MembershipClubId)
        {
            var response = await DependencyContainer.Resolve<ApiClient>().PostAsync<KeytagActiveMessage>("keytag/active-message", new
            {
                ClubId, profileId, programId, MemberType, PromoCode, Email, MembershipType, BirthDate, MembershipClubId
            });
            return response.Response?.Message;
        }

        /// <summary>
        /// The member's keytag token that earlier versions of the app kept in the keychain, with the
        /// customer's id; null when none is kept.
        /// </summary>
        static Tuple<string, string> GetCredentialsFromCache(string mCustomerId)
        {
            var record = SecKeyChain.QueryAsRecord(new SecRecord(SecKind.GenericPassword) { Service = LegacySecureStorage.Alias, Account = mCustomerId }, out var status);
            return status == SecStatusCode.Success ? Tuple.Create(System.Text.Encoding.UTF8.GetString(record.ValueData.ToArray()), mCustomerId) : null;
        }

        class KeytagActiveMessage
        {
            public string Message { get; set; }
        }
    }
}
