/*
 * Saves the current UTC time under a fixed key in the key-value store each time
 * SaveBCGInvitationTimestamp is called.
 */
using LORVINOR.Core;
using LORVINOR.Forms;
using System;

namespace BradeNor.Services;

public partial class BlackCardGuestManager : IBlackCardGuestManager
{
    private readonly IUserManager userManager;
    private readonly IOverdueBalanceManager overdueBalanceManager;
    private readonly IKVPStoreService kvpStoreService;

    private const string BCGInvitationTimestampKey = "BCGInvitationTimestamp";
    public BlackCardGuestManager(
        IUserManager userManager,
        IOverdueBalanceManager overdueBalanceManager,
        IKVPStoreService kvpStoreService)
    {
        this.userManager = userManager;
        this.overdueBalanceManager = overdueBalanceManager;
        this.kvpStoreService = kvpStoreService;

    }

    public void SaveBCGInvitationTimestamp()
    {
        // UTC keeps the stored time independent of the device's time zone when it is read back.
        kvpStoreService.SetValue(BCGInvitationTimestampKey, DateTime.UtcNow);
    }
}
