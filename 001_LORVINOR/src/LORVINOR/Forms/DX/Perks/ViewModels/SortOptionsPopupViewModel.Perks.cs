using LORVINOR.Core;
using LORVINOR.Forms.DX.Perks.Models;
using BradeNor;

namespace LORVINOR.Forms.DX.Perks.ViewModels;

public partial class SortOptionItemModel
{
    public AnalyticsProperties GetAnalyticsPropertiesForCommand(ExtendedCommand command) => new() { ["sort_option"] = Name };
}

/// <summary>
/// The sort popup: the current sort is selected; Apply or Close hands back the sort and closes it.
/// </summary>
public partial class SortOptionsPopupViewModel
{
    private readonly Func<Task> _closePopup;

    public SortOptionsPopupViewModel(PerksSortOptions selected, TaskCompletionSource<PerksSortOptions> result, Func<Task> closePopup)
    {
        _nativeService = DependencyContainer.Resolve<INativeUIService>();
        _tcsResult = result;
        _closePopup = closePopup;
        ApplyCommand = new Command(SaveHandler);
        CloseCommand = new Command(CloseHandler);
        SelectCommand = new Command<SortOptionItemModel>(SelectHandler);
        SelectHandler(Options.FirstOrDefault(x => x.SortOption == selected));
    }

    private void ClosePopup() => _ = _closePopup();
}
