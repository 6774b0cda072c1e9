/*
 * Creates the error code mapping debug page with a new view model.
 */
namespace BradeNor.Debug.Bss;

public partial class ErrorCodeMappingDebugPage
{
    public ErrorCodeMappingDebugPage()
    {
        InitializeComponent();
        BindingContext = new ErrorCodeMappingDebugViewModel();
    }
}
