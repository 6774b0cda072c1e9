/*
 * Presents one perk's details and runs the promo-code copy flow. The redeem and copy commands are
 * rebuilt on each property read and hand their work to the member behaviour, the clipboard and the
 * navigation service. A one-second, single-shot timer clears the copied flag and is restarted each
 * time the page appears. Its elapsed handler stops it and calls the reset routine, which starts it
 * again, so the flag returns to false at the next tick. The timer is disposed when the page is
 * cleaned up.
 */
using CommunityToolkit.Mvvm.Input;
using System.Windows.Input;
using System.Threading;
using System.Timers;
using LORVINOR.Forms.DX.Perks.Popups;
using LORVINOR.Forms.DX.Perks.Utils;
using LORVINOR.Models.DTO.PFX.MobileService;
using BradeNor.Services;
using Timer = System.Timers.Timer;

namespace LORVINOR.Forms.DX.Perks.ViewModels;

public partial class PerkDetailsViewModel : ViewModelBase
{
    private readonly IPerkMemberBehaviour _perkMemberBehaviour;
    private bool _isPromoCodeCopied;
    private readonly BffPerk _perk;
    /// <summary>
    /// The interval is in milliseconds, so each tick comes one second after Start.
    /// </summary>
    private readonly Timer _promoCodeTimer = new(1000);

    public bool Inactive { get; set => SetProperty(ref field, value); }

    public string Name { get; set => SetProperty(ref field, value); }

    public string DescriptionTitle { get; set => SetProperty(ref field, value); }

    public string Description
    {
        get;
        set => SetProperty(ref field, value);
    }
    
    public string Image { get; set => SetProperty(ref field, value); }

    public string BusinessImage { get; set => SetProperty(ref field, value); }

    /// <summary>
    /// A null or empty value stores the localized disclaimer alone. Any other value stores the
    /// disclaimer, a space and the value, so "Terms apply" ends up after the disclaimer.
    /// </summary>
    public string LegalDisclaimer
    {
        get;
        set => SetProperty(ref field, string.IsNullOrEmpty(value)
            ? i18n.Perks_View_Details_Disclaimer
            : $"{i18n.Perks_View_Details_Disclaimer} {value}");
    }

    public bool IsHeroImageVisible { get; set => SetProperty(ref field, value); }

    public Color LogoBackgroundColor { set => SetProperty(ref field, value); }

    public string PromoCode { get; set => SetProperty(ref field, value); }

    public bool IsPromoCodeVisible { get; set => SetProperty(ref field, value); }

    public bool IsBlackCardOnly { get; set => SetProperty(ref field, value); }
    
    public Color TextColor { set => SetProperty(ref field, value); }

    public Color DetailsColor { set => SetProperty(ref field, value); }

    public Color MembershipColor { set => SetProperty(ref field, value); }

    public Color IconColor { set => SetProperty(ref field, value); }

    public Color SeparatorColor { set => SetProperty(ref field, value); }

    public Color AmountColor { set => SetProperty(ref field, value); }

    public Color DiscountColor { set => SetProperty(ref field, value); }

    public Color DiscountAppliedIconBackgroundColor { set => SetProperty(ref field, value); }

    public string Amount { get; set => SetProperty(ref field, value); }

    public string StrikethroughAmount { get; set => SetProperty(ref field, value); }

    public string Discount { get; set => SetProperty(ref field, value); }

    public bool IsDiscountVisible { get; set => SetProperty(ref field, value); }

    public string ButtonText { get; set => SetProperty(ref field, value); }

    public bool IsPromoCodeCopied
    {
        get => _isPromoCodeCopied;
        set => SetProperty(ref _isPromoCodeCopied, value);
    }

    /// <summary>
    /// The member behaviour decides whether the external redemption URL opens. It receives the
    /// perk's inactive flag and the callback that opens the URL.
    /// </summary>
    public ICommand RedeemCommand => new AsyncRelayCommand(async () =>
    {
        await _perkMemberBehaviour.HandleUserNavigation(_perk.Inactive, () =>
        {
            DeeplinkService.OpenBrowser(_perk.ExternalRedemptionUrl);
            return Task.CompletedTask;
        });
    });

    public ICommand CopyPromoCodeCommand => new AsyncRelayCommand(async () =>
    {
        // When ViewModel was destroyed there is the warning: `System.InvalidOperationException: This service collection provider has been disposed.`.
        // They have an issue about them https://github.com/dotnet/maui/issues/15073, https://github.com/dotnet/maui/issues/14784.
        Clipboard.SetTextAsync(PromoCode);

        // The flag is set before the popup is awaited, so it stays true until the next timer tick
        // resets it.
        IsPromoCodeCopied = true;
        _promoCodeTimer.Interrupt();

        // The perk id reaches the popup only as an analytics property.
        var openPopupAnalyticsProperties = new Dictionary<string, string>
        {
            { "perkId", _perk.Id }
        };
        await NavigationService.ShowPopupAsync<PerkCodeCopiedPopupPageViewModel>(
            openPopupAnalyticsProperties: openPopupAnalyticsProperties);
    });

    public override void PageAppearing()
    {
        base.PageAppearing();
        ResetPromoCodeAndTimer();
    }

    public override void OnPageCleanup()
    {
        base.OnPageCleanup();
        _promoCodeTimer.Dispose();
    }

    private void OnAppResumed(object _, EventArgs __)
    {
        ResetPromoCodeAndTimer();
    }
    
    private void OnTimerElapsed(object _, ElapsedEventArgs __)
    {
        _promoCodeTimer.Stop();
        ResetPromoCodeAndTimer();
    }

    /// <summary>
    /// With AutoReset false, the timer fires once per Start. Removing the handler before adding it
    /// keeps a single subscription, however many times this runs.
    /// </summary>
    private void ResetPromoCodeAndTimer()
    {
        IsPromoCodeCopied = false;
        _promoCodeTimer.AutoReset = false;
        _promoCodeTimer.Elapsed -= OnTimerElapsed;
        _promoCodeTimer.Elapsed += OnTimerElapsed;
        _promoCodeTimer.Start();
    }
}
