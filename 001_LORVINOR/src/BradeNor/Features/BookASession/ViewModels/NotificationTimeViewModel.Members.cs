/*
 * The no-reminder text is read from resources once, when the type is first used.
 */
using BradeNor.Resources;

namespace BradeNor.Features.BookASession.ViewModels
{
    public partial class NotificationTimeViewModel
    {
        static readonly string _notSelectedString = Strings.NoReminderText;
    }
}
