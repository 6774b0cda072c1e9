using CommunityToolkit.Mvvm.ComponentModel;

namespace LORVINOR.Forms.Debug;

public abstract partial class CtaDebugViewModelBase<T, U>
{
    /// <summary>
    /// The groups of the last request that succeeded, one for each test user.
    /// </summary>
    [ObservableProperty]
    List<T> _itemGroups = [];
}
