namespace LORVINOR.Core
{
    /// <summary>
    /// Why the app was opened or a flow started: the link or form that led there.
    /// </summary>
    public enum IntentTypes
    {
        None,
        AuthMemberIdlink,
        UnAuthIduLink,
        SelfServiceLinkingForm,
        DxPersonalDetails,
        InboxMessages,
        PaymentInformation,
        ReferAFriend,
        UpgradePerk,
        BlackcardGuest,
        DayPass,
        FindAClub,
        Url,
        MyJourney,
        InformationalLibrary,
        EditCurrentOrder,
        EditHistoryOrder,
        TrackActivity,
        PFClasses,
        ExplorePF,
        ChooseClub,
        InClubJoin,
        LinkMember,
        BlackCardGuestInvitation,
        Keytag,
        ContactClub,
        Workout,
        PFBlackCardPerks,
        UpgradeBundlePages,
        UpgradePFPlusPages,
        OpenAppStore,
        Salesforce,
        Exercises,
        PerksDeepLinking,
        CategoryWorkouts
    }
}
