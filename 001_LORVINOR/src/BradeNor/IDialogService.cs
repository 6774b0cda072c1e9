using System.Threading.Tasks;
using LORVINOR.Core;

namespace BradeNor
{
    public interface IDialogService : ICoreDialogService
    {
        /// <summary>
        /// The result tells whether the tooltip was shown.
        /// </summary>
        Task<bool> ShowTooltip(DXTooltipOptionModel options);

        void HideTooltip();

        /// <summary>
        /// Shows the loader; answers what EndSpecificLoadingAsync takes to end this loading.
        /// </summary>
        Task<object> StartLoadingAsync();

        /// <summary>
        /// Hides the loader unless another loading started after this one.
        /// </summary>
        Task EndSpecificLoadingAsync(object loading);

        /// <summary>
        /// Closes the alert that shows, if one does.
        /// </summary>
        void CloseCurrentPresentedAlertView();

        /// <summary>
        /// caller identifies the origin of the popup, for example to scope or dismiss it.
        /// </summary>
        Task<DialogResult> ShowPopup(
            DXPopupOptionModel options,
            object caller = null);

        /// <summary>
        /// An alert with its accept and, when given, cancel button; answers the one tapped.
        /// </summary>
        Task<DialogResult> ShowAlert(string title, string message, string acceptText = null, string cancelText = null);

        /// <summary>
        /// The alert the data describes; answers the button tapped.
        /// </summary>
        Task<DialogResult> ShowAlertAsync(AlertData alert) =>
            ShowAlert(alert.Title, alert.Message, alert.AcceptButtonTitle, alert.HasCancelButton ? BradeNor.Resources.Strings.Cancel : null);

        /// <summary>
        /// The message with an OK button, to be acknowledged.
        /// </summary>
        Task ConfirmAsync(string message) => ShowAlert(null, message, "OK");

        /// <summary>
        /// The message with OK and Cancel; answers Positive for OK.
        /// </summary>
        Task<DialogResult> ShowDialog(string message) => ShowAlert(null, message, Resources.Strings.OK, Resources.Strings.Cancel);

        /// <summary>
        /// An alert over the whole screen, with an image and one button.
        /// </summary>
        Task AlertFullscreen(string title, ImageSource imageSource = null, string buttonText = null, string message = null);

        /// <summary>
        /// An error bar with its button; answers whether the button was tapped (Left) or the bar closed.
        /// </summary>
        Task<DialogResult> ShowErrorSnackbar(ErrorSnackbarOptions options);

        /// <summary>
        /// Closes the bottom popup on top of the screen, if one is.
        /// </summary>
        Task CloseTopBottomPopup();

        /// <summary>
        /// Makes the view model from the app's services and shows its page as a dialog; the caller fills it in.
        /// </summary>
        T OpenDialog<T>() where T : class;

        /// <summary>
        /// Shows the page of a view model made with the parameter as a dialog.
        /// </summary>
        Task OpenDialogAsync<T>(object parameter) where T : class;

        /// <summary>
        /// A view model made from the app's services, not shown.
        /// </summary>
        T GetViewModel<T>() where T : class;

        /// <summary>
        /// Closes the dialog that OpenDialog showed last, if it still shows.
        /// </summary>
        Task CloseActiveDialogAsync();

        Task<DialogResult> ShowDialogAsync(string image, string title, string message, string okText, string cancelText, bool isDestructive);

        /// <summary>
        /// A short message over the page that goes by itself; the offset moves it up from the bottom.
        /// </summary>
        void ShowToast(string message, int verticalOffset = 0);

        /// <summary>
        /// Opens the club's booking on the web, where the club offers one.
        /// </summary>
        void InvokeProgressiveWeb();

        /// <summary>
        /// Closes what shows modally on top: the popup, else the modal page.
        /// </summary>
        Task PopModalAsync();

        /// <summary>
        /// Goes through the route's pages (names joined by '/'), handing them the parameters.
        /// </summary>
        Task NavigateAsync(string route, Dictionary<string, object> parameters);
    }

    /// <summary>
    /// What an error bar shows.
    /// </summary>
    public class ErrorSnackbarOptions
    {
        public string MessageLine1 { get; set; }

        public bool IsFooterVisible { get; set; } = true;

        public string Button1Text { get; set; }
    }
}
