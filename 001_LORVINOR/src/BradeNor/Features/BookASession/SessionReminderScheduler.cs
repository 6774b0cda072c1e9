using System.Collections.Concurrent;
using Microsoft.Maui.Dispatching;
using PF.Infrastructure;
using PF.Models;
using PF.Models.External;
using BradeNor.Features.Common;
using BradeNor.Features.Reminder;

namespace BradeNor.Features.BookASession;

public static class SessionReminderScheduler
{
	public static void ScheduleSessionNotification(Session session, int notificationReminderMinutes)
	{

	}

	public static void CancelSessionNotification(Session session)
	{

	}
}
