/*
 * Receives push notification callbacks and logs them. Only a response whose action identifier
 * equals PushNotificationAction.MessageActionId is routed to the IPushNotificationService resolved
 * from DependencyContainer. OnAction and OnOpened both go through NotificationClick, which logs
 * the channel identifier when one is present and then makes that routing decision.
 */
using System;
using System.Collections.Generic;
using Foundation;
using LORVINOR.Core;
using UIKit;

namespace BradeNor.Platforms.iOS.Services
{
    public class PushNotificationHandler : IPushNotificationHandler
    {
        private const string DomainTag = nameof(PushNotificationHandler);

        public void OnAction(NotificationResponse response)
        {
            // A null action gives a null identifier, which matches no case, so the response is
            // dropped without logging.
            switch (response.Action?.Identifier)
            {
                case PushNotificationAction.MessageActionId:
                    NotificationClick(response);
                    break;
            }
        }

        private void NotificationClick(NotificationResponse response)
        {
            //ChannelItem to handle ChannelPage Navigation
            if (!string.IsNullOrEmpty(response.Notification?.Channel?.Identifier))
            {
                LoggingService.TraceEvent(DomainTag, $"willPresentNotification, ChannelId={response.Notification.Channel.Identifier}");
            }

            switch (response.Action?.Identifier)
            {
                case PushNotificationAction.MessageActionId:
                    DependencyContainer.Resolve<IPushNotificationService>().ProcessPushResponse(response);
                    break;
            }
        }

        public void OnError(string error)
        {
            LoggingService.TraceEvent(DomainTag, $"OnError {error}");
        }

        /// <summary>
        /// Opening logs the title first, but NotificationClick still needs the message action
        /// identifier before anything is processed.
        /// </summary>
        public void OnOpened(NotificationResponse response)
        {
            LoggingService.TraceEvent(DomainTag, $"OnOpened {response.Notification.Title}");
            NotificationClick(response);
        }

        public void OnReceived(IDictionary<string, object> parameters)
        {
            LoggingService.TraceEvent(DomainTag, $"OnReceived {parameters}");
        }
    }
}
