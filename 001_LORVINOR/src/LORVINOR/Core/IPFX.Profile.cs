namespace LORVINOR.Core
{
    public partial interface IPFX
    {
        /// <summary>
        /// The app's local database.
        /// </summary>
        IRealmService RealmDB { get; }

        /// <summary>
        /// The member's fitness profile as last read or saved; null before.
        /// </summary>
        LORVINOR.Models.MemberProfile GetUserProfile();

        /// <summary>
        /// Reads the member's fitness profile (level, goal, height, weight, motivation) from the backend.
        /// </summary>
        Task<PFXResponse<LORVINOR.Models.MemberFitnessProfile>> GetFitnessProfile();

        /// <summary>
        /// Keeps the fitness level and target picked; one not given stays as it was.
        /// </summary>
        Task<PFXResponse<LORVINOR.Models.MemberFitnessProfile>> SaveFitnessSelection(Premium.Models.FitnessProfile.FitnessLevelEnum? fitnessLevel,
            Premium.Models.FitnessProfile.FitnessTargetEnum? fitnessTarget);

        /// <summary>
        /// Keeps the height and weight given (each with its unit) and the motivation; a null one is left as it was.
        /// </summary>
        Task<PFXResponse<LORVINOR.Models.MemberFitnessProfile>> SaveFitnessProfile(double? height, LORVINOR.Models.HeightUnits heightUnits,
            double? weight, LORVINOR.Models.WeightUnits weightUnits, string motivation);
    }
}
