using LORVINOR.Core;

namespace LORVINOR.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// A call-to-action tile as the member backend sends it, with the info of its image.
    /// </summary>
    public class MobileCtaResponse
    {
        public string ImageUrl { get; set; }

        public ImageInfo ImageInfo { get; set; }
    }
}
