/*
 * Sends check-in data and documents to the platform share sheet. Text shares build their content
 * in memory and call the MAUI share API directly, while documents go to the injected share service
 * as PDF files. ShareAsync drops salary-change entries and puts each remaining check-in's text on
 * its own line, so three check-ins that include one salary change give two lines.
 */
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Web;
using Microsoft.Maui.Controls;
using LORVINOR.Core;
using LORVINOR.Models;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor;
using BradeNor.Resources;
using Newtonsoft.Json;
using Serilog;

namespace LORVINOR.Forms
{
    public class ShareCheckinHelper : IShareCheckinHelper
    {
        readonly IPFX _pfxService;
        readonly IDialogService _dialogService;
        readonly IShareService _shareService;
        readonly IEssentialsService _essentialsService;
        readonly INavigationService _navigationService;

        public ShareCheckinHelper(IPFX pfxService,
                                  IDialogService dialogService,
                                  IShareService shareService,
                                  IEssentialsService essentialsService,
                                  INavigationService navigationService
                                  )
        {
            _pfxService = pfxService;
            _dialogService = dialogService;
            _shareService = shareService;
            _essentialsService = essentialsService;
            _navigationService = navigationService;
        }

        /// <summary>
        /// Shares the check-ins as a list of days and clubs, one check-in a line.
        /// </summary>
        public Task ShareAsync(IEnumerable<CheckInModel> checkIns) =>
            Share.Default.RequestAsync(new ShareTextRequest
            {
                Title = Strings.CheckIns,
                Text = string.Join(Environment.NewLine, checkIns.Where(c => !c.IsSalaryChange).Select(c => c.Text))
            });

        /// <summary>
        /// The member's visits of the month, counted from their history, go to the share sheet for the app.
        /// </summary>
        public async Task GenerateShareCheckinAsync(ShareCheckinOption option)
        {
            // The shared number is the count of entries in the history response, and a null
            // response shares 0, giving "0" followed by the check-ins label. The title adds the
            // option's string form in parentheses.
            var history = await _pfxService.GetHistoryAsync(null, 1);
            await Share.Default.RequestAsync(new ShareTextRequest
            {
                Title = $"{Strings.CheckIns} ({option})",
                Text = $"{history.Response?.Count ?? 0} {Strings.CheckIns}"
            });
        }

        /// <summary>
        /// The file type is always PDF, whatever extension the name has, and the stream is passed
        /// on as given.
        /// </summary>
        public Task PreviewDocument(string saveFileName, Stream stream) =>
            _shareService.Share(stream, saveFileName, ShareFileType.PDF);

        public Task PreviewDocument(string saveFileName, Stream stream, string screenNameGA, string trackingScreenGA)
        {
            // Logs the file and screen names through Serilog's structured template, then shares
            // exactly as the two-argument overload does.
            Log.Information("Document {Name} previewed from {Screen} ({Tracking})", saveFileName, screenNameGA, trackingScreenGA);
            return PreviewDocument(saveFileName, stream);
        }
    }
}
