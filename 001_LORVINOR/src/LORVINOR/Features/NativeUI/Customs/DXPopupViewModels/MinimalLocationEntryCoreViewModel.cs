namespace LORVINOR.Features.NativeUI.Customs.DXPopupViewModels
{
    /// <summary>
    /// A location entry shown inside another view model; dialogs it asks for belong to that parent.
    /// </summary>
    public class MinimalLocationEntryCoreViewModel
    {
        public object Parent { get; set; }
    }
}
