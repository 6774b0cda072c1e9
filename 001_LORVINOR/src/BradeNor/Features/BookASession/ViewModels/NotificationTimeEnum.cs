namespace BradeNor.Features.BookASession.ViewModels;

/// <summary>
/// How long before a class its reminder comes.
/// </summary>
public enum NotificationTimeEnum
{
    None,
    ThirtyMinutesBefore,
    OneHourBefore,
    OneDayBefore,
    ThreeDaysBefore
}
