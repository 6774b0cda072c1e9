using System.Runtime.CompilerServices;
using System.Windows.Input;
using LORVINOR.Core.Services.Upgrade;
using BradeNor;
using BradeNor.Services.Analytics;

namespace LORVINOR.Forms
{
    public partial class UpgradeViewModel : ViewModelBase
    {
        string header;
        string body;
        string redirectURL;

        public string Header
        {
            set
            {
                header = value;
                OnPropertyChanged(nameof(Header));
            }
        }

        public string Body
        {
            set
            {
                body = value;
                OnPropertyChanged(nameof(Body));
            }
        }

        public ICommand UpgradeCommand { get; }

        /// <summary>
        /// Navigates only on a true result; on false or failure the user stays on this screen with
        /// no message from here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task UpgradeAsync()
        {
            // redirectURL is passed as is and may be null if nothing has set it.
            if (await CommonServices.PF.Upgrade.UpgradeUser(redirectURL))
            {
                await
                    App.NavigateToAsync(MainRoutes.HomePopout,
                        Args.ExpandingHeroSource, ExpandingHeroSource.UpgradeSuccessfulPopup);
            }
        }
    }
}
