using CommunityToolkit.Mvvm.ComponentModel;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms.DeepLink;
using LORVINOR.Forms.Dialogs;
using LORVINOR.Forms.Perks.Model;
using LORVINOR.Forms.Perks.View;
using LORVINOR.Forms.Perks.ViewModel;
using LORVINOR.Forms.Register;
using LORVINOR.Forms.Upgrade;
using LORVINOR.Models;
using LORVINOR.Models.Models.Organization.BanCheck;
using LORVINOR.Utilities;
using LORVINOR.Utilities.Extensions;
using System.Runtime.CompilerServices;
using LORVINOR.Core.Purchase;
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

        public override void PageAppearing()
        {
            // Do Nothing
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// Also pushes the new price into both display models when they exist, so they always match
        /// this property.
        /// </summary>
        public string Price
        {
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

        #endregion
    }
}
