/*
 * Adds fitness profile calls to PFX and keeps the last profile received. Every read or save passes
 * its response through KeepUserProfile, which stores a new MemberProfile and raises the
 * profile-changed event. Until a call succeeds, GetUserProfile returns null.
 */
using BradeNor;
using LORVINOR.Models;

namespace LORVINOR.Core
{
    public partial class PFX
    {
        MemberProfile _userProfile;

        public IRealmService RealmDB => DependencyContainer.Resolve<IRealmService>();

        public MemberProfile GetUserProfile() => _userProfile;

        public async Task<PFXResponse<MemberFitnessProfile>> GetFitnessProfile() =>
            KeepUserProfile(await _api.GetAsync<MemberFitnessProfile>("workouts/fitness-profile"));

        public async Task<PFXResponse<MemberFitnessProfile>> SaveFitnessProfile(double? height, HeightUnits heightUnits, double? weight,
            WeightUnits weightUnits, string motivation) =>
            KeepUserProfile(await _api.PutAsync<MemberFitnessProfile>("workouts/fitness-profile", new
            {
                height,
                heightUnits = height is null ? null : heightUnits.ToString(),
                weight,
                weightUnits = weight is null ? null : weightUnits.ToString(),
                motivation
            }));

        public async Task<PFXResponse<MemberFitnessProfile>> SaveFitnessSelection(Premium.Models.FitnessProfile.FitnessLevelEnum? fitnessLevel,
            Premium.Models.FitnessProfile.FitnessTargetEnum? fitnessTarget) =>
            KeepUserProfile(await _api.PutAsync<MemberFitnessProfile>("workouts/fitness-profile", new
            {
                fitnessLevel = fitnessLevel?.ToString(),
                fitnessTarget = fitnessTarget?.ToString()
            }));

        PFXResponse<MemberFitnessProfile> KeepUserProfile(PFXResponse<MemberFitnessProfile> response)
        {
            // A failed response leaves the kept profile unchanged and raises no event.
            if (!response.HasValue)
                return response;
            // A new MemberProfile is built each time, so anyone holding the old one keeps the old
            // values.
            _userProfile = new MemberProfile { FitnessProfile = response.Response };
            GlobalEvents.ProfileDataChanged(this, _userProfile);
            return response;
        }
    }
}
