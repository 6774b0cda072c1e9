using LORVINOR.Core;
using LORVINOR.Core.Services.Api;
using LORVINOR.Core.Services.Bss;
using LORVINOR.Forms;
using BradeNor.Dependency;

namespace BradeNor.Debug.Bss;

[RequiredFeatures("ShowDebugPage")]
public partial class ErrorCodeMappingDebugPage : ContentPageBase
{
}
