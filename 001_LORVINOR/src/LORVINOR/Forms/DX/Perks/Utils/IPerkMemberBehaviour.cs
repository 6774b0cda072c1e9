/*
 * Opens a perk from its tile, or a perk's link with an inactive flag.
 */
using System.Threading.Tasks;
using LORVINOR.Forms.DX.Perks.ViewModels;

namespace LORVINOR.Forms.DX.Perks.Utils
{
    public partial interface IPerkMemberBehaviour
    {
        Task OpenPerkHandler(BasePerkTileViewModel model);

        Task OpenPerkLink(bool inactive, string url);
    }
}
