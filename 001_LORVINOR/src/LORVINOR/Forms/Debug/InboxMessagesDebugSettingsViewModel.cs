/*
 * Debug page for the inbox. Setting the mock switch rebuilds the inbox manager around either a
 * shared mock service or the default service and starts a message sync. When the page appears, the
 * switch field is read from the stored IsMockInboxServiceEnabled setting, default false. The other
 * properties only hold the entered message count, date, time, subject and web page URL for the
 * bound commands.
 */
using System.Runtime.CompilerServices;
using LORVINOR.Core;
using LORVINOR.Core.Constants;
using LORVINOR.Core.Inbox;
using LORVINOR.Core.Mocks;
using LORVINOR.Core.Salesforce;

namespace LORVINOR.Forms.Debug;

public class InboxMessagesDebugSettingsViewModel : ViewModelBase
{
    bool isMockInboxServiceEnabled;
    /// <summary>
    /// Static, so every instance shares one default service, taken from the platform singleton, and
    /// one mock, which is reused on each switch.
    /// </summary>
    private static ISalesforceService DefaultSalesforceService = LORVINOR.iOS.Services.Salesforce.SalesforceService.Instance;
    private static SalesforceServiceMock MockedSalesforceService = new SalesforceServiceMock();

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void PageAppearing()
    {
        // Read again on every appearance, falling back to false when nothing is stored.
        isMockInboxServiceEnabled = Config.Settings.GetBool(PreferenceKeys.ServerConfig.IsMockInboxServiceEnabled, false);

        if (isMockInboxServiceEnabled)
        {
            OnAppear();
        }
    }
    
    /// <summary>
    /// Each read builds a new Command.
    /// </summary>
    public Command GenerateMessagesCommand => new(GenerateMessages);
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void GenerateMessages()
    {
    }

    public Command CreateCustomMessageCommand => new(CreateCustomMessage);
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void CreateCustomMessage()
    {
        
    }

    public Command ClearAllMessagesCommand => new(ClearAllMessages);
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ClearAllMessages()
    {
    }

    public bool IsMockInboxServiceEnabled
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            // There is no equality check, so every assignment, even an unchanged one, rebuilds the
            // manager and syncs.
            isMockInboxServiceEnabled = value;
            IInboxManager inboxManager;
            if (value)
            {
                inboxManager = LORVINOR.Core.Inbox.InboxManager.GetSpecialInstance(MockedSalesforceService);
            }
            else
            {
                inboxManager = LORVINOR.Core.Inbox.InboxManager.GetSpecialInstance(DefaultSalesforceService);
            }
            // The sync runs on the manager built around whichever service was chosen above.
            inboxManager.SyncInboxMessages();
        }
    }

    string _generatedMessageCount;
    public string GeneratedMessageCount
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            // Stored only when changed, with no change notification.
            if (_generatedMessageCount != value)
            {
                _generatedMessageCount = value;
            }
        }
    }
    
    DateTime _sendDate;
    public DateTime SendDate
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            // Unlike the text properties, this notifies on every assignment.
            _sendDate = value;
            NotifyPropertyChanged(nameof(SendDate));
        }
    }
    TimeSpan _sendTime;
    public TimeSpan SendTime
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            _sendTime = value;
            NotifyPropertyChanged(nameof(SendTime));
        }
    }
    string _subject;
    public string Subject
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            if (_subject != value)
            {
                _subject = value;
            }
        }
    }
    string _webPageUrl;
    public string WebPageUrl
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        set
        {
            if (_webPageUrl != value)
            {
                _webPageUrl = value;
            }
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void OnAppear()
    {

    }
}
