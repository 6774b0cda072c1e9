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
    }
}
