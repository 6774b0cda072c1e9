using Serilog;

namespace LORVINOR.Forms.Upgrade
{
    public partial class MembershipUpgradeHandler
    {
        /// <summary>
        /// The member's digital ID is their keytag's code: the keytag shows over the app.
        /// </summary>
        public Task PresentQRCode(UpgradeFeatureEnum feature, string entryPoint, string source)
        {
            Log.Information("{Feature} shown from {EntryPoint} ({Source})", feature, entryPoint, source);
            return MainThread.InvokeOnMainThreadAsync(() => Shell.Current.Navigation.PushModalAsync(new DXKeytagPage()));
        }
    }
}
