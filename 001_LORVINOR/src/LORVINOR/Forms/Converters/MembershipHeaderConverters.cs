using System.Collections;
using System.Globalization;
using LORVINOR.Forms.DX.ClubInfo.ViewModels;
using LORVINOR.Forms.Helpers;

namespace LORVINOR.Forms.Converters
{
    /// <summary>
    /// Whether there is something: not nothing, not false, not an empty text.
    /// </summary>
    public class AsBoolConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value switch
        {
            null => false,
            bool flag => flag,
            string text => text.Length > 0,
            _ => true
        };

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>
    /// The announcement the home shows: the first of the club's announcements (values[0]), unless the
    /// member has seen (values[2]) the announcements' version (values[1]).
    /// </summary>
    public class DXHomeAnnouncementConverter : IMultiValueConverter
    {
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            if (values is not [IEnumerable<DXAnnouncementViewModel> announcements, var version, ..])
                return null;
            if (values.Length > 2 && values[2] is IEnumerable seen && seen.Cast<object>().Any(v => Equals(v, version)))
                return null;
            return announcements.FirstOrDefault();
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>
    /// The text an announcement's banner shows.
    /// </summary>
    public class DXMyClubInfoPageMessageConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) =>
            (value as DXAnnouncementViewModel)?.Announcement;

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }

    /// <summary>
    /// A membership type as the card names it, its words apart (BlackCard: "Black Card").
    /// </summary>
    public class MembershipTypeUnnamedConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture) => value switch
        {
            MembershipType type => type.GetAnalyticsPageName(),
            string text when Enum.TryParse<MembershipType>(text, true, out var type) => type.GetAnalyticsPageName(),
            _ => value
        };

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture) => throw new NotSupportedException();
    }
}
