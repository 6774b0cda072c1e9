using BradeNor;

namespace LORVINOR.Forms.Upgrade
{
    /// <summary>
    /// The image and both commands are get-only, so they have to be set at construction. Skip returns
    /// to the home page; the info opens the member's membership.
    /// </summary>
    public class DigitalUpgradeToMemberSuccessViewModel : ViewModelBase
    {
        public DigitalUpgradeToMemberSuccessViewModel()
        {
            ImageSource = "dx_membership_upgrade_success.png";
            SkipCommand = new Command(Skip);
            OpenInfoCommand = new Command(async () =>
            {
                await Shell.Current.Navigation.PopModalAsync();
                await Shell.Current.Navigation.PushAsync(new DXMembershipPage());
            });
        }

        public string ImageSource
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        public System.Windows.Input.ICommand SkipCommand
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        public System.Windows.Input.ICommand OpenInfoCommand
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void Skip()
        {
            Shell.Current.Navigation.PopModalAsync();
        }
    }
}
