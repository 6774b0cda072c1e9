/*
 * Holds the upsell's title in three parts, its message, and the app and workspace services it
 * uses.
 */
namespace BradeNor.DX.BCUpsell.ViewModels;

public partial class BCUpsellViewModel
{
    private string _titleLeftPart;
    private string _titleBoldPart;
    private string _titleRightPart;
    private string _message;

    private readonly IAppConsumerModel _appConsumerModel;
    private readonly IWorkspaceController _workspaceController;
    private readonly IAppModel _appModel;
}
