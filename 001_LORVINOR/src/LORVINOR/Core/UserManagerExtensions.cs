namespace LORVINOR.Core
{
    public static class UserManagerExtensions
    {
        /// <summary>
        /// A DX member has a gym membership linked to their app account.
        /// </summary>
        public static bool IsDXMember(this IUserManager userManager) => userManager.CurrentUserDetails?.Memberships?.Count > 0;
    }
}
