/*
 * The constructor binds the place override, server response, billing and item tap commands to
 * their handlers. Navigation is read from Shell.Current on every access, not stored.
 * ErrorCodeGroup pairs a name with its items.
 */
namespace BradeNor.Debug.Bss;

public partial class ErrorCodeMappingDebugViewModel
{
    public ErrorCodeMappingDebugViewModel()
    {
        PlaceToOverrideCommand = new Command<string>(UpdatePlaceOverride);
        ServerResponseCommand = new Command<string>(UpdateServerResponse);
        GoToBillingCommand = new Command(SetErrorCodeFilter);
        ItemTappedCommand = new Command<ErrorCodeItem>(ItemTapped);
    }

    /// <summary>
    /// The page's navigation, which opens the billing pages.
    /// </summary>
    INavigation Navigation => Shell.Current.Navigation;
}

public partial class ErrorCodeGroup
{
    /// <summary>
    /// The items go to the base constructor; only the name is set here.
    /// </summary>
    public ErrorCodeGroup(string name, IEnumerable<ErrorCodeItem> items) : base(items) => Name = name;
}
