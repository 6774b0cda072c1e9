using BradeNor;
using FFImageLoading;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms.DX.ReferFriend;
using LORVINOR.Forms.DX.ReferFriend.ViewModels;
using LORVINOR.Forms.DX.ReferFriend.Views;
using LORVINOR.Forms.DX.Perks.Utils;
using LORVINOR.Models.DTO.PFX.MobileService;
using LORVINOR.Utilities;
using Serilog;

namespace LORVINOR.Forms.DX.Home.Dashboard.ViewModels
{
    public partial class DXJustForYouSectionViewModel
    {
        protected IFeatureAvailability FeatureAvailability { get; } = DependencyContainer.Resolve<IFeatureAvailability>();

        /// <summary>
        /// The tiles as the section shows them.
        /// </summary>
        SmartObservableCollection<JustForYouSectionItemViewModel> NotificationContainer => Items;

        /// <summary>
        /// The width the section is laid out in: the window's.
        /// </summary>
        static Rect Layout => Shell.Current?.Bounds ?? Rect.Zero;

        void RemoveSection(JustForYouSectionItemViewModel item) => Items.Remove(item);

        static void Done(bool isViewVisible)
        {
            if (isViewVisible)
                Log.Information("Dashboard: a just-for-you tile is seen");
        }
    }

    public static class JustForYouTilesExtensions
    {
        /// <summary>
        /// Shows the tile at the given place among the shown tiles.
        /// </summary>
        public static void AddSection(this SmartObservableCollection<JustForYouSectionItemViewModel> tiles, JustForYouSectionItemViewModel item, int index)
        {
            if (!tiles.Contains(item))
                tiles.Insert(Math.Min(index, tiles.Count), item);
        }
    }

    /// <summary>
    /// A tile of the just-for-you section, filled by the service it is built with: whether it
    /// shows, its text and icon, and what a tap on it opens.
    /// </summary>
    public partial class JustForYouSectionItemViewModel
    {
        bool _showTile;
        object _view;

        public JustForYouSectionItemViewModel()
        {
            Command = new Command(async () => await CommandHandler());
        }

        public JustForYouReferAFriendFeaturedPopularHomeService ReferAFriend { get; init; }

        public ITutorialCardService TutorialCard { get; init; }

        public IJustForYouService CTA { get; init; }

        public IFFPerkService FFPerk { get; init; }

        IJustForYouTile Tile => ReferAFriend ?? TutorialCard ?? CTA ?? (IJustForYouTile)FFPerk;

        public bool ShowTile
        {
            get => _showTile;
            private set
            {
                if (_showTile == value)
                    return;
                _showTile = value;
                VisibilityChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Whether the tile's data has been read at least once.
        /// </summary>
        public bool Cached { get; private set; }

        /// <summary>
        /// The view that shows the tile; the tile tells where it is laid out each time it resizes.
        /// </summary>
        public object BindingContext
        {
            get => _view;
            set
            {
                _view = value;
                if (value is View view)
                    view.SizeChanged += (_, _) => RectChanged?.Invoke(this, view.Bounds);
            }
        }

        public event EventHandler VisibilityChanged;

        public event EventHandler<Rect> RectChanged;

        /// <summary>
        /// Reads the tile's data again; the tile shows or hides from what it read.
        /// </summary>
        public async void RefreshData()
        {
            await Tile.RefreshAsync();
            Cached = true;
            MainThread.BeginInvokeOnMainThread(() => ShowTile = Tile.ShowTile);
        }

        public void OnPageCleanup() => Cleanup();
    }

    /// <summary>
    /// What a just-for-you tile offers: whether it shows, its text and icon, and what it opens.
    /// </summary>
    public interface IJustForYouTile
    {
        bool ShowTile { get; }

        string Title { get; }

        string Icon { get; }

        Task RefreshAsync();

        Task OpenAsync();
    }

    public interface ITutorialCardService : IJustForYouTile
    {
    }

    public interface IJustForYouService : IJustForYouTile
    {
    }

    public interface IFFPerkService : IJustForYouTile
    {
    }

    /// <summary>
    /// The refer-a-friend tile: shown while the member may refer a friend; it opens the referral page.
    /// </summary>
    public class JustForYouReferAFriendFeaturedPopularHomeService(IReferAFriendCheckerService checker, ReferAFriendService referAFriendService,
        ImageService imageService, FeaturedPopularService featuredPopularService, PlatformUtils platformUtils,
        IFeatureAvailability featureAvailability, IUserManager userManager, INavigationService navigationService) : IJustForYouTile
    {
        public bool ShowTile { get; private set; }

        public string Title => BradeNor.Resources.Strings.ReferAFriendTitle;

        public string Icon => BradeNor.Resources.Icons.DXReferFriend;

        public Task RefreshAsync()
        {
            ShowTile = checker.CanReferFriend;
            return Task.CompletedTask;
        }

        public Task OpenAsync() => navigationService.PushOnCurrent(new DXReferFriendPage
        {
            BindingContext = ActivatorUtilities.CreateInstance<DXReferFriendViewModel>(MauiProgram.Services, "just for you")
        });
    }

    /// <summary>
    /// The referral programme of the member, as the refer-a-friend tile reads it.
    /// </summary>
    public class ReferAFriendService
    {
    }

    /// <summary>
    /// The featured and popular content the refer-a-friend tile may show beside it.
    /// </summary>
    public class FeaturedPopularService
    {
    }

    /// <summary>
    /// What the platform the app runs on offers the tiles.
    /// </summary>
    public class PlatformUtils
    {
    }

    /// <summary>
    /// The tutorials tile: shown while the member's plan includes tutorials; it opens the tutorials.
    /// </summary>
    public class TutorialCardService(IFeatureAvailability featureAvailability) : ITutorialCardService
    {
        public bool ShowTile { get; private set; }

        public string Title => BradeNor.Resources.Strings.TutorialsHomeLearnHowToUseEquipment;

        public string Icon => BradeNor.Resources.Icons.DXTutorials;

        public Task RefreshAsync()
        {
            ShowTile = featureAvailability.TutorialsFeatureEnabled;
            return Task.CompletedTask;
        }

        public Task OpenAsync() => Shell.Current.Navigation.PushAsync(new BradeNor.Workouts.Tutorials.TutorialListPage());
    }

    /// <summary>
    /// The member's own card: the backend picks it for the member; it opens the card's link.
    /// </summary>
    public class JustForYouService(IPFX pfxService, IDeeplinkService deeplinkService) : IJustForYouService
    {
        HomeJustForYouCard _card;

        public bool ShowTile => _card is not null;

        public string Title => _card?.Title;

        public string Icon => BradeNor.Resources.Icons.DXStarFace;

        public async Task RefreshAsync()
        {
            var response = await pfxService.GetJustForYouCard();
            _card = response.HasValue ? response.Response : null;
        }

        public Task OpenAsync()
        {
            deeplinkService.OpenFromString(_card?.Deeplink, fromTile: true);
            return Task.CompletedTask;
        }
    }

    /// <summary>
    /// The flash-fit deals tile: shown to a member of a flash-fit-deals club; it opens the perks.
    /// </summary>
    public class FFPerkService(IFeatureAvailability featureAvailability) : IFFPerkService
    {
        public bool ShowTile { get; private set; }

        public string Title => BradeNor.Resources.Strings.MyPerks;

        public string Icon => BradeNor.Resources.Icons.DXPerksDiscounts;

        public Task RefreshAsync()
        {
            ShowTile = featureAvailability.IsIncluded(nameof(FFPerkMemberBehaviour));
            return Task.CompletedTask;
        }

        public Task OpenAsync() => Shell.Current.Navigation.PushAsync(new Perks.Views.Landing.PerksPage());
    }
}
