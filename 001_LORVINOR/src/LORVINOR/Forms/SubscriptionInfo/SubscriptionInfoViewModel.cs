/*
 * View model of the subscription offer dialog. The caller sets ViewTag, IsSpecialPromotion and
 * EntryPoint, then calls PopulateProductData. That method fetches the subscription configuration,
 * picks the offer that matches the product id, and fills the full model, plus the promo model for
 * a promotion, with a US-dollar price. ContinueCommand loads the agreement for that product,
 * stores the offer in the shared upgrade state, closes this modal and pushes the upgrade page;
 * CloseCommand only closes the modal.
 */
using CommunityToolkit.Mvvm.ComponentModel;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms.Upgrade;
using LORVINOR.Models;
using LORVINOR.Utilities;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using BradeNor.Resources;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor;

namespace LORVINOR.Forms.SubscriptionInfo
{
    public partial class SubscriptionInfoViewModel : ViewModelBase
    {
        #region Private variables

        IPFX _pfxService;
        string _productId;

        private string price;
        private DotwModel _fullDotwModel;
        private DotwModel _promoDotwModel;
        private SubscriptionOffer _offer;

        /// <summary>
        /// AsyncRelayCommand reports itself not executable while ContinueAsync runs, so a double
        /// tap does not start two continues.
        /// </summary>
        public SubscriptionInfoViewModel(IPFX pfxService)
        {
            _pfxService = pfxService;
            ContinueCommand = new AsyncRelayCommand(ContinueAsync);
            CloseCommand = new AsyncRelayCommand(() => Shell.Current.Navigation.PopModalAsync());
        }

        public override void PageAppearing()
        {
            // Do Nothing
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Setting Price also copies the value to whichever offer models exist, so the models must
        /// be created before Price is assigned for them to receive it.
        /// </summary>
        public string Price
        {
            get => price;
            set
            {
                if (price != value)
                {
                    price = value;
                    OnPropertyChanged(nameof(Price));

                    if (FullDotwModel != null)
                        FullDotwModel.Price = value;
                    if (PromoDotwModel != null)
                        PromoDotwModel.Price = value;
                }
            }
        }

        public int ViewTag { get; set; }

        public bool IsSpecialPromotion { get; set; }

        public string EntryPoint { get; set; }

        public WhyBecomeMemberType WhyBecomeMember { get; private set; }

        public SubscriptionInfoReadFAQViewModel ReadFAQ { get; private set; }

        /// <summary>
        /// The offer at its full price.
        /// </summary>
        public DotwModel FullDotwModel
        {
            get => _fullDotwModel;
            private set { _fullDotwModel = value; OnPropertyChanged(); }
        }

        /// <summary>
        /// The offer as a special promotion shows it; none without one.
        /// </summary>
        public DotwModel PromoDotwModel
        {
            get => _promoDotwModel;
            private set { _promoDotwModel = value; OnPropertyChanged(); }
        }

        public ICommand ContinueCommand { get; }

        public ICommand CloseCommand { get; }

        #endregion

        /// <summary>
        /// Shows the offer of the product: its name, what it includes and its monthly price.
        /// </summary>
        public async void PopulateProductData(WhyBecomeMemberType whyBecomeMember, SubscriptionInfoReadFAQViewModel readFAQ, string productId)
        {
            WhyBecomeMember = whyBecomeMember;
            ReadFAQ = readFAQ;
            _productId = productId;
            var response = await _pfxService.MobileService.GetSubscriptionConfiguration(SubscriptionProductType.MilaBex);
            // With no response or no offer for this product, the method stops and _offer stays
            // null, which makes ContinueAsync do nothing.
            var offer = response.Response?.Offers.FirstOrDefault(o => o.ProductId == productId);
            if (offer is null)
                return;
            _offer = offer;
            FullDotwModel = new DotwModel { Title = offer.Name, Benefits = offer.Benefits };
            // IsSpecialPromotion is read only after the fetch completes, so it must be set before
            // then, or no promo model is created.
            if (IsSpecialPromotion)
                PromoDotwModel = new DotwModel { Title = offer.Name, Benefits = offer.Benefits };
            // Formats as US currency: a MonthlyFee of 9.5 becomes "$9.50".
            Price = offer.MonthlyFee.ToString("C", CultureInfo.GetCultureInfo("en-US"));
            OnPropertyChanged(nameof(ReadFAQ));
        }

        /// <summary>
        /// The member goes on to review the agreement of the offer.
        /// </summary>
        private async Task ContinueAsync()
        {
            // Nothing happens until PopulateProductData has found an offer; a failed agreement
            // fetch also leaves the dialog open.
            if (_offer is null)
                return;
            var agreement = await _pfxService.MobileService.GetAgreementAsync(_productId);
            if (!agreement.Ok)
                return;
            // The offer is put on the shared upgrade state before this modal closes and the
            // upgrade page is pushed with the fetched agreement.
            CommonServices.PF.Upgrade.Offer = _offer;
            await Shell.Current.Navigation.PopModalAsync();
            await Shell.Current.Navigation.PushAsync(new UpgradePage { BindingContext = new UpgradeViewModel(agreement.Response) });
        }
    }
}
