using PF.Models.DTO.PFX;

namespace BradeNor.Workouts.ProgramDetails
{
    /// <summary>
    /// The kinds of program a program page opens, and the kind an on-demand program's parameter names.
    /// </summary>
    public class ProgramType(string name)
    {
        public string Name { get; } = name;

        public static ProgramType LiveMarketingProgram { get; } = new(nameof(LiveMarketingProgram));

        public class OnDemand
        {
        }

        public override string ToString() => Name;
    }

    /// <summary>
    /// What a program page is opened with, as its query.
    /// </summary>
    public class ProgramParameter<T>
    {
        readonly string _id;

        public ProgramParameter(T programType, string couponCode, string sharedUserId)
        {
            _id = programType?.ToString();
            CouponCode = couponCode;
            SharedUserId = sharedUserId;
        }

        public ProgramParameter(string classTypeId) => _id = classTypeId;

        public string CouponCode { get; }

        public string SharedUserId { get; }

        public string ToQueryString() => $"id={Uri.EscapeDataString(_id ?? "")}&type={typeof(T).Name}";
    }

    public record LiveMarketingProgramClassTypeParameter(string SharedUserId, string CouponCode)
    {
        public string ToQueryString() => $"sharedUserId={Uri.EscapeDataString(SharedUserId)}&coupon={Uri.EscapeDataString(CouponCode ?? "")}";
    }

    /// <summary>
    /// A program's items by the part of the program they are in.
    /// </summary>
    public static class TrainingsHelper
    {
        public static Dictionary<string, string> GetDistinctParts(List<PfxProgramTrainingShort> items) => GetDistinctParts(items, out _);

        /// <summary>
        /// Each item's part ("Part 1"), by item id; none when the items are not split into parts.
        /// </summary>
        public static Dictionary<string, string> GetDistinctParts(List<PfxProgramTrainingShort> items, out bool isPart)
        {
            isPart = items.Select(i => i.Part).Where(p => !string.IsNullOrEmpty(p)).Distinct().Count() > 1;
            return isPart ? items.ToDictionary(i => i.PFXProgramTrainingShortId, i => i.Part) : null;
        }

        public static TValue GetOrDefault<TKey, TValue>(this Dictionary<TKey, TValue> items, TKey key) =>
            key is not null && items.TryGetValue(key, out var value) ? value : default;

        /// <summary>
        /// The list with the first item the predicate picks moved to the top.
        /// </summary>
        public static List<T> OffsetMoveItemToTop<T>(this List<T> items, Func<T, bool> predicate)
        {
            var index = items.FindIndex(i => predicate(i));
            if (index <= 0)
                return items;
            var item = items[index];
            items.RemoveAt(index);
            items.Insert(0, item);
            return items;
        }
    }

    public static class ResourceDictionaries
    {
        /// <summary>
        /// The styles of the workouts' tabbed pages.
        /// </summary>
        public static ResourceDictionary WorkoutTabsPageResources() => new();
    }
}
