using System.Windows.Input;
using BradeNor.DX.ChooseClub.Views;

namespace LORVINOR.Forms.DX.ClubInfo.ViewModels
{
    /// <summary>
    /// AnnouncementViewModel.
    /// </summary>
    /// <seealso cref="BradeNor.Mvvm.Core.NotifyPropertyChanged" />
    public class DXAnnouncementViewModel : NotifyPropertyChanged
    {
        private string _clubName;
        private string _announcement;
        private AnnouncementType _announcementType;
        /// <summary>
        /// Declared but not exposed by any property here.
        /// </summary>
        private ICommand _changeClubCommand;

        /// <summary>
        /// The announcement of a club as the screen shows it; nothing is announced until it is set.
        /// </summary>
        public DXAnnouncementViewModel(ScreenToApply screen)
        {
            Screen = screen;
            _announcementType = AnnouncementType.None;
        }

        public ScreenToApply Screen { get; }

        /// <summary>
        /// Gets or sets the name of the club.
        /// </summary>
        /// <value>The name of the club.</value>
        public string ClubName
        {
            get => _clubName;
            set => SetProperty(ref _clubName, value);
        }

        /// <summary>
        /// Gets or sets the announcement.
        /// </summary>
        /// <value>The announcement.</value>
        public string Announcement
        {
            get => _announcement;
            set => SetProperty(ref _announcement, value);
        }

        /// <summary>
        /// Announcement type
        /// </summary>
        public AnnouncementType AnnouncementType
        {
            // Callers set this before the text so the banner knows its context when the name and
            // text arrive.
            get => _announcementType;
            set => SetProperty(ref _announcementType, value);
        }
    }
}
