using LORVINOR.Core;
using LORVINOR.Forms;

namespace BradeNor.Debug.Bss;

[RequiredFeatures("ShowDebugPage")]
public partial class ErrorCodeMappingDebugPage : ContentPageBase
{
}
