using System.Windows.Input;
using LORVINOR.Core;
using LORVINOR.Core.Models;
using LORVINOR.Forms;
using LORVINOR.Resources;
using Microsoft.Extensions.DependencyInjection;

namespace BradeNor
{
    /// <summary>
    /// The Black Card member's guest passes on the guest pass page: how many of their passes they used,
    /// and inviting a guest, which opens their guests.
    /// </summary>
    public class DXGuestPassBlackCardContainerViewModel : ViewModelBase
    {
        readonly IUserManager _userManager = MauiProgram.Services.GetRequiredService<IUserManager>();
        readonly IPFX _pfxService = MauiProgram.Services.GetRequiredService<IPFX>();
        string _remainingPassesText;
        bool _blackCardInviteButtonIsVisible;

        public DXGuestPassBlackCardContainerViewModel()
        {
            CreateInviteCommand = new Command(async () =>
            {
                await Shell.Current.Navigation.PopModalAsync();
                await Shell.Current.Navigation.PushAsync(new DXBlackCardGuestPassListPage());
            });
            CloseCommand = new Command(async () => await Shell.Current.Navigation.PopModalAsync());
            _ = LoadAsync();
        }

        public bool ShowBlackCardContainer => _userManager.GuestPassSlots > 0;

        public string BlackCardHeaderText => Resources.Strings.BlackCardGuestPassTitle;

        public string BlackCardInviteButtonText => LocalStrings.InviteNewGuest;

        public string RemainingPassesText
        {
            get => _remainingPassesText;
            private set => SetProperty(ref _remainingPassesText, value);
        }

        public bool BlackCardInviteButtonIsVisible
        {
            get => _blackCardInviteButtonIsVisible;
            private set => SetProperty(ref _blackCardInviteButtonIsVisible, value);
        }

        public ICommand CreateInviteCommand { get; }

        public ICommand CloseCommand { get; }

        /// <summary>
        /// The member's guests from the backend count the passes used; one pass left or more offers an invite.
        /// </summary>
        async Task LoadAsync()
        {
            var guests = await _pfxService.GetBlackCardGuestsAsync();
            if (guests.ResultType != ResultType.Success)
                return;
            var used = guests.Result?.Count ?? 0;
            RemainingPassesText = string.Format(LocalStrings.GuestPassesOf, used, _userManager.GuestPassSlots);
            BlackCardInviteButtonIsVisible = used < _userManager.GuestPassSlots;
        }
    }
}
