using System.Globalization;
using Realms;

namespace LORVINOR.Models.DTO.GALDALIN.MobileService
{
    /// <summary>
    /// A visit of the member to a club, as the app keeps it: when they checked in (see ToHotCookie), at which club.
    /// </summary>
    public class BffBaseHistory : RealmObject
    {
        public string CheckInDate { get; set; }

        public string MembershipId { get; set; }

        public string ClubId { get; set; }

        /// <summary>
        /// Whether the visit was made up on the check-ins debug page rather than read from the backend.
        /// </summary>
        public bool UseDebugService { get; set; }
    }

    public class ClubIdentifier
    {
        public string Id { get; set; }
    }

    public class MembershipDetails
    {
        public string MembershipId { get; set; }
    }

    /// <summary>
    /// The time span of the member's history asked for, and which page of it.
    /// </summary>
    public class MembershipInfo
    {
        public DateTime FromDate { get; set; }

        public DateTime ToDate { get; set; }

        public int Page { get; set; }

        public int PageSize { get; set; }
    }

    /// <summary>
    /// The member's check-ins at their club over a time span.
    /// </summary>
    public class GetCheckInHistoryRequest
    {
        public CachingStrategy CachingStrategy { get; set; }

        public ClubIdentifier ClubId { get; set; }

        public MembershipDetails MembershipDetails { get; set; }

        public MembershipInfo MembershipInfo { get; set; }
    }

    /// <summary>
    /// The member's activities at their club over a time span, oldest first.
    /// </summary>
    public class GetActivityHistoryAscRequest
    {
        public CultureInfo Culture { get; set; }

        public ClubIdentifier ClubId { get; set; }

        public string CountryCode { get; set; }

        public MembershipDetails MembershipDetails { get; set; }

        public MembershipInfo MembershipInfo { get; set; }
    }

    public record CheckInHistoryResponse(CheckInsHistory Result);

    /// <summary>
    /// Whether a request may answer what the app keeps before it asks the backend.
    /// </summary>
    public enum CachingStrategy
    {
        UseCache,
        AlwaysInvalidateCache
    }

    /// <summary>
    /// Where the member's data is read from.
    /// </summary>
    public enum GetMemberRequestOptions
    {
        FromCache,
        FromCacheAndServer
    }
}
