/*
 * Builds ImageInfo records for remote images, combining each image's remote pixel size with the
 * requested dimensions and fit mode. From these it chooses a vertical layout option and a
 * rewritten image URL. The display info given to the constructor can be replaced with the device's
 * current main display by Initialize. AppendImageInfoToCTAResponses runs GetImageInfoAsync for
 * each response in turn.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Microsoft.Maui.Devices;
using LORVINOR.Core;
using LORVINOR.Core.Constants;
using BradeNor;

namespace LORVINOR.Forms
{
    public partial class CMSImageService : ICMSImageService
    {
        public const string FL_PARAMETER = "fl";
        public const string PNG_8_BIT = "png8";
        public const string FORMAT_PARAMETER = "fm";
        public const string JPG_FORMAT = "jpg";
        public const string PNG_FORMAT = "png";
        public const string HEIGHT_PARAMETER = "h";
        public const string WIDTH_PARAMETER = "w";

        private readonly IUserManager _userManager;
        private DisplayInfo _displayInfo;

        public CMSImageService(IUserManager userManager, DisplayInfo displayInfo)
        {
            _userManager = userManager;
            _displayInfo = displayInfo;
        }

        /// <summary>
        /// Overwrites whatever DisplayInfo the constructor received with the device's current main
        /// display info.
        /// </summary>
        public void Initialize() => _displayInfo = DeviceDisplay.Current.MainDisplayInfo;

        public async Task AppendImageInfoToCTAResponses(List<LORVINOR.Models.DTO.PFX.MobileService.MobileCtaResponse> responses)
        {
            foreach (var item in responses)
            {
                // Awaited one at a time, so each response waits for the previous image's size
                // lookup to finish.
                item.ImageInfo = await GetImageInfoAsync(item.ImageUrl);
            }
        }

        public async Task<ImageInfo> GetImageInfoAsync(string url, int? width = null, int? height = null, FitMode fitMode = FitMode.Max)
        {
            var imageInfo = new ImageInfo(url);

            // For a null or empty URL no network call is made, and the ImageInfo comes back with
            // only what its constructor set.
            if (!string.IsNullOrEmpty(url))
            {
                var remoteSize = await LightRestClient.GetRemoteImageSizeAsync(imageInfo.ImageUrl);
                int remoteImageWidth = remoteSize.width;
                int remoteImageHeight = remoteSize.height;

                // The layout option is computed before the URL is rewritten, so it uses the size
                // reported for the original URL.
                imageInfo.VerticalOptions = GetLayoutOption(width, height, remoteImageWidth, remoteImageHeight, fitMode);
                imageInfo.ImageUrl = GetValidImageUrl(width, height, fitMode, imageInfo.ImageUrl);
            }

            return imageInfo;
        }
    }
}
