namespace LORVINOR.Forms.DX.Perks.Utils
{
    public partial interface IPerkMemberBehaviour
    {
        /// <summary>
        /// Whether the member belongs to a club whose perks are flash-fit deals.
        /// </summary>
        bool IsFFPerkClubMember();
    }

    /// <summary>
    /// Perks behaviour of a member of a flash-fit-deals club.
    /// </summary>
    public partial class FFPerkMemberBehaviour : IPerkMemberBehaviour
    {
        public bool IsFFPerkClubMember() => true;
    }

    /// <summary>
    /// Perks behaviour of any other member.
    /// </summary>
    public partial class PerkMemberBehaviour : IPerkMemberBehaviour
    {
        internal PerkMemberBehaviour()
        {
        }

        public bool IsFFPerkClubMember() => false;
    }
}
