using static Microsoft.Maui.ApplicationModel.Permissions;

namespace LORVINOR.Forms
{
	/// <summary>
	/// Implementations gate an action behind TPermission and fall back to a settings redirect popup
	/// when access is missing; the returned bool reports whether the action ran.
	/// </summary>
	public interface IPermissionService
	{
		/// <summary>
		/// Checks if the required Permission is granted. If it is granted, runs the action. Else, it ask the permission to user.
		/// </summary>
		/// <param name="action">The action to run when permission is granted.</param>
		/// <param name="title">Settings Redirect Popup Title.</param>
		/// <param name="description">Settings Redirect Popup Description.</param>
		/// <typeparam name="TPermission">The type of BasePlatformPermission.</typeparam>
#pragma warning disable CA1716 // Identifiers should not match keywords
        Task<bool> RunWithPermission<TPermission>(
            Action action, 
            string title,
            string description) where TPermission : BasePlatformPermission, new();
#pragma warning restore CA1716 // Identifiers should not match keywords


        /// <summary>
        /// Checks if the required Permission is granted. If it is granted, runs the action. Else, it ask the permission to user.
        /// </summary>
        /// <param name="action">The action to run when permission is granted.</param>
        /// <param name="title">Settings Redirect Popup Title.</param>
        /// <param name="description">Settings Redirect Popup Description.</param>
        /// <typeparam name="TPermission">The type of BasePlatformPermission.</typeparam>
        Task<bool> RunWithPermissionAsync<TPermission>(
            Func<Task> action,
            string title,
            string description) where TPermission : BasePlatformPermission, new();

		/// <summary>
		/// Shows Settings Redirect Popup, if the required permission is not granted for platform-specific cross cutting concern.
		/// </summary>
		/// <param name="title">Service redirect popup title.</param>
		/// <param name="description">Service Redirect popup description.</param>
		void ShowSettingsRedirectPopup(string title, string description);

		/// <summary>
		/// Whether the app may notify the member, asking them when they haven't allowed it.
		/// </summary>
		Task<bool> CheckAndRequestNotificationPermission();

		/// <summary>
		/// Whether the permission is granted, asking the member for it when it has not been decided.
		/// </summary>
		Task<bool> CheckPermissionAsync<TPermission>() where TPermission : BasePlatformPermission, new();

		/// <summary>
		/// Tells the member that finding clubs near them needs their location: why, or where to allow it.
		/// </summary>
		Task OnRequestLocationTrackingDenied(bool shouldShowRationale);
	}
}
