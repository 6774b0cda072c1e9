using BradeNor;
using PF.Models.DTO.PFX;

namespace LORVINOR.Core
{
    /// <summary>
    /// The app's program state: the member's membership as programs see it, the programs the member
    /// follows and the workout they left off at.
    /// </summary>
    public class AppManager
    {
        public static AppManager Instance { get; } = new();

        public ProgramMembership CurrentMembership => new(DependencyContainer.Resolve<IUserManager>());

        public AllPrograms AllPrograms { get; } = new();

        public ProgramUserSettings UserSettings { get; } = new();
    }

    public class ProgramMembership(IUserManager userManager)
    {
        /// <summary>A visitor, or a member without a gym membership yet.</summary>
        public bool IsFirstTime => !userManager.IsSubscribed;

        /// <summary>A visitor only previews the programs.</summary>
        public bool IsPreviewing => userManager.CurrentUserDetails is null;

        public string PromoCode => null;

        public Guid UniqueId => Guid.TryParse(userManager.UserId, out var id) ? id : Guid.Empty;
    }

    /// <summary>
    /// The programs the member opened, the last one selected.
    /// </summary>
    public class AllPrograms
    {
        public SelectedProgram Selected { get; private set; }

        public void Select(PfxProgram program) => Selected = new SelectedProgram(program);
    }

    public record SelectedProgram(PfxProgram Program);

    public class ProgramUserSettings
    {
        public string WorkoutVideoIdToResume
        {
            get => Preferences.Get(nameof(WorkoutVideoIdToResume), null);
            set => Preferences.Set(nameof(WorkoutVideoIdToResume), value);
        }

        public string WorkoutProgramIdToResume
        {
            get => Preferences.Get(nameof(WorkoutProgramIdToResume), null);
            set => Preferences.Set(nameof(WorkoutProgramIdToResume), value);
        }
    }

    /// <summary>
    /// The programs from the backend, and the one the member has open.
    /// </summary>
    public static class AppServices
    {
        public static PfxServices PfxServices { get; } = new();

        public static PfxProgram SelectedProgram => AppManager.Instance.AllPrograms.Selected?.Program;
    }

    public class PfxServices
    {
        static IPFX Pfx => DependencyContainer.Resolve<IPFX>();

        public async Task<ServiceResponse<PfxProgram>> GetProgramByPFXClassTypeIdAsync(string classTypeId)
        {
            var response = await Pfx.GetProgram(classTypeId);
            if (response.HasValue)
            {
                foreach (var workout in response.Response.PFXProgramTrainingShort.OfType<PfxProgramWorkout>())
                    workout.FullProgram = response.Response;
                AppManager.Instance.AllPrograms.Select(response.Response);
            }
            return new(response.HasValue, response.Response);
        }

        public async Task<ServiceResponse<List<PfxProgramForMember>>> GetProgramsForMembersAsync(string classTypeId)
        {
            var response = await Pfx.GetProgram(classTypeId);
            return new(response.HasValue, response.Response?.PFXProgramTrainingShort.OfType<PfxProgramWorkout>()
                .Select(w => new PfxProgramForMember { ProgramWorkout = w }).ToList() ?? []);
        }
    }

    public record ServiceResponse<T>(bool Success, T Result);

    /// <summary>
    /// The member's streaming access to programs.
    /// </summary>
    public class MembershipManager(IUserManager userManager)
    {
        public bool HasPreviouslyStreamedContent => !string.IsNullOrEmpty(AppManager.Instance.UserSettings.WorkoutVideoIdToResume);

        public bool HasOnDemandAccess => userManager.IsPremium;
    }
}
