/*
 * Carries the selected notification times and the minutes before class start.
 */
using System.Collections.Generic;

namespace BradeNor.Features.BookASession.ViewModels;

public record NotificationTimeListViewModelParameter(List<NotificationTimeEnum> SelectedTimes, int TimeToClassStartInMinutes);
