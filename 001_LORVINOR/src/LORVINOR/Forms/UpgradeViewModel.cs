/*
 * Shows the agreement for a plan upgrade. When the member confirms, it asks the upgrade service to
 * upgrade them and, on success, opens the home popout with the upgrade-success hero.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;
using CommunityToolkit.Mvvm.Input;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Core.Services.Upgrade;
using BradeNor;

namespace LORVINOR.Forms
{
    public partial class UpgradeViewModel : ViewModelBase
    {
        string header;
        string body;
        string redirectURL;

        /// <summary>
        /// The member reviews the agreement of the plan they upgrade to.
        /// </summary>
        public UpgradeViewModel(BffAgreement agreement)
        {
            Header = agreement.Title;
            Body = agreement.Text;
            UpgradeCommand = new AsyncRelayCommand(UpgradeAsync);
        }

        public string Header
        {
            get => header;
            set
            {
                header = value;
                // Notifies on every assignment, even when the value is unchanged.
                OnPropertyChanged(nameof(Header));
            }
        }

        public string Body
        {
            get => body;
            set
            {
                body = value;
                OnPropertyChanged(nameof(Body));
            }
        }

        public ICommand UpgradeCommand { get; }

        [MethodImpl(MethodImplOptions.NoInlining)]
        async Task UpgradeAsync()
        {
            // When the service returns false, nothing happens here: there is no navigation and no
            // message.
            if (await CommonServices.PF.Upgrade.UpgradeUser(redirectURL))
            {
                // The popout receives ExpandingHeroSource.UpgradeSuccessfulPopup under the
                // Args.ExpandingHeroSource key as its navigation argument.
                await
                    App.NavigateToAsync(MainRoutes.HomePopout,
                        Args.ExpandingHeroSource, ExpandingHeroSource.UpgradeSuccessfulPopup);
            }
        }
    }
}
