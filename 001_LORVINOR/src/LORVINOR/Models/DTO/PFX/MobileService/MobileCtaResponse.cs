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

        /// <summary>
        /// The tile's button: its title, style, link and icon, and the height of its lines.
        /// </summary>
        public CtaContentResponse CtaContentResponse { get; set; }

        /// <summary>
        /// What fills the tile behind its content: its kind, image and animation.
        /// </summary>
        public ResponseFieldBackground ResponseFieldBackground { get; set; }

        /// <summary>
        /// The tile's first line of text.
        /// </summary>
        public string Title1 { get; set; }

        /// <summary>
        /// The workouts' tab the tile's challenge opens.
        /// </summary>
        public LORVINOR.Forms.DX.DXWorkoutPlanTabType ChallengeID { get; set; }
    }

    public class CtaContentResponse
    {
        public string ButtonTitle { get; set; }
        public string ButtonStyle { get; set; }
        public string ButtonUrl { get; set; }
        public string ButtonIcon { get; set; }
        public double LineHeight { get; set; }
    }

    public class ResponseFieldBackground
    {
        public string Type { get; set; }
        public string ImageUrl { get; set; }
        public string AnimationUrl { get; set; }
    }
}
