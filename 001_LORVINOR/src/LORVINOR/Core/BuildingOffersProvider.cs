using LORVINOR.Models.DTO.PFX.MobileService;

namespace LORVINOR.Core
{
    /// <summary>
    /// What the plans of a club are asked for: the club and, when the member typed one, a promo code.
    /// </summary>
    public class OffersQueryParameters
    {
        public string CLUBID { get; set; }
        public string PROMOCODE { get; set; }
    }

    /// <summary>
    /// The answer of the member backend with its payload, handed to the handler its outcome calls for.
    /// </summary>
    public class BffResponse<T>
    {
        public PFXResponseCodes ResponseCode { get; init; }
        public string Message { get; init; }
        public T payLoad { get; init; }

        public void IsSuccess(Action<BffResponse<T>> onSuccess, Action onNoNetwork, Action<string> defaultFailureHandler)
        {
            if (ResponseCode == PFXResponseCodes.Success)
                onSuccess(this);
            else if (ResponseCode == PFXResponseCodes.NetworkError)
                onNoNetwork();
            else
                defaultFailureHandler(Message);
        }
    }

    public interface IBuildingOffersProvider
    {
        /// <summary>
        /// The plans the club sells; with a promo code, the plans of that code only.
        /// </summary>
        Task<BffResponse<List<BffMultipleOffer>>> GetAllOffersWithRemovalStatus(OffersQueryParameters queryParams);
    }

    /// <summary>
    /// The plans of a club at the member backend, over the app's <see cref="ApiClient"/>.
    /// </summary>
    public class BuildingOffersProvider(ApiClient api) : IBuildingOffersProvider
    {
        public async Task<BffResponse<List<BffMultipleOffer>>> GetAllOffersWithRemovalStatus(OffersQueryParameters queryParams)
        {
            var path = $"clubs/{Uri.EscapeDataString(queryParams.CLUBID)}/plans";
            if (!string.IsNullOrEmpty(queryParams.PROMOCODE))
                path += $"?promoCode={Uri.EscapeDataString(queryParams.PROMOCODE)}";
            var response = await api.GetAsync<List<BffMultipleOffer>>(path);
            return new BffResponse<List<BffMultipleOffer>> { ResponseCode = response.ResponseCode, Message = response.ExtendedData, payLoad = response.Response ?? [] };
        }
    }
}
