/*
 * Defines a bottom-popup list item and the popup's view model. Choosing an item runs that item's
 * command, if it has one, and then closes the popup through the native UI service. The close
 * command only closes the popup.
 */
using System.Windows.Input;
using BradeNor.Extensions;
namespace LORVINOR.Forms.DX;

public class DXPopupListItemModel
{
    public FFImageLoading.Maui.SvgImageSource Icon { set; get; }
    public double IconSize { set; get; }
    public string Text { set; get; }
    public ICommand Command { set; get; }
    public bool IsEnabled { set; get; }
}

    public class DXSelectableListBottomPopupViewModel : ViewModelBase
{
    private readonly BradeNor.INativeUIService _nativeUiService;
    public bool HasRightArrow { set; get; }
    public List<DXPopupListItemModel> Items { set; get; }

    /// <summary>
    /// Each read of this property builds a new Command instance.
    /// </summary>
    public ICommand SelectItemCommand => new Command<DXPopupListItemModel>(SelectItemHandler);

    private void SelectItemHandler(DXPopupListItemModel item)
    {
        // The null-conditional call lets items without a command still close the popup.
        item.Command?.Execute(null);
        _nativeUiService.ClosePopupPage();
    }

    public ICommand CloseCommand => new Command(CloseHandler);

    private void CloseHandler()
    {
        _nativeUiService.ClosePopupPage();
    }
}
