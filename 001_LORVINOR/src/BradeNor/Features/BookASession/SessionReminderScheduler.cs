/*
 * Replaces a session's reminder. Any notification keyed on the session id is cancelled first.
 * Then, for a positive minute count, a new one is scheduled that many minutes before the session's
 * start time, converted to UTC.
 */
using System.Collections.Concurrent;
using Microsoft.Maui.Dispatching;
using PF.Models;
using LORVINOR.Core.Interfaces;
using BradeNor.Resources;

namespace BradeNor.Features.BookASession;

public static class SessionReminderScheduler
{
	/// <summary>
	/// Replaces the session's reminder with one that many minutes before it starts; no minutes, no reminder.
	/// </summary>
	public static void ScheduleSessionNotification(Session session, int notificationReminderMinutes)
	{
		CancelSessionNotification(session);
		// Zero or negative minutes leave the session with no reminder, because the cancel above
		// has already run.
		if (notificationReminderMinutes <= 0)
			return;
		DependencyContainer.Resolve<INotificationService>().ScheduleNotification(
			session.StartTime.ToUniversalTime().AddMinutes(-notificationReminderMinutes), 0, session.Id,
			Strings.SessionReminderText, string.Format(Strings.YourBookedSessionTemplateText, session.Title), notifyInTime: notificationReminderMinutes);
	}

	public static void CancelSessionNotification(Session session)
	{
		DependencyContainer.Resolve<INotificationService>().CancelNotification(session.Id);
	}
}
