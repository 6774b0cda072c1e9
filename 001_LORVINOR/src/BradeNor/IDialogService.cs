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
        /// caller identifies the origin of the popup, for example to scope or dismiss it.
        /// </summary>
        Task<DialogResult> ShowPopup(
            DXPopupOptionModel options,
            object caller = null);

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
    }
}
