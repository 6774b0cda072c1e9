using System.Security.Cryptography;
using System.Text;

namespace LORVINOR.Core
{
    public static class StringHashExtensions
    {
        /// <summary>
        /// The SHA-256 of the string's UTF-8 bytes, as lowercase hex; null stays null.
        /// </summary>
        public static string ToSha256(this string value) =>
            value is null ? null : Convert.ToHexStringLower(SHA256.HashData(Encoding.UTF8.GetBytes(value)));

        /// <summary>
        /// Whether both are the same text, whatever the case of their letters.
        /// </summary>
        public static bool EqualsCaseInsensitive(this string value, string other) =>
            string.Equals(value, other, StringComparison.OrdinalIgnoreCase);
    }
}
