using System.Windows.Input;
using BradeNor;
using BradeNor.Views;
using LORVINOR.Core;
using LORVINOR.Core.Constants.Pages;
using BradeNor.Mvvm.Core;
using LORVINOR.Core.Extensions;
using BradeNor.Services.VariableConfiguration;
using BradeNor.Mvvm.NavigationService;
using BradeNor.Mvvm.Navigation;

namespace LORVINOR.Forms.DX.CreateAccount.ViewModels
{
    /// <summary>
    /// Bottom sheet offering to continue with linking a membership or to find a club.
    /// </summary>
    public class LinkMembershipBottomPopupViewModel : ViewModelBase
    {
        private readonly IFeatureAvailability _featureAvailability;
        private readonly INativeUIService _nativeUiService;
        
        /// <summary>
        /// Exposes the native UI service publicly as well as keeping the private field, so the view
        /// can reach it directly.
        /// </summary>
        public INativeUIService NativeUiService { get; }

        public ICommand ContinueCommand { get; }

        public ICommand FindAClubCommand { get; }
    }
}
