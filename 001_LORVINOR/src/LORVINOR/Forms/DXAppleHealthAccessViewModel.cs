/*
 * Holds a wearable source, a TaskCompletionSource<bool> and a read-only command for showing
 * permissions, for the health access view model.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using System.Windows.Input;
using Microsoft.Maui.Controls;
using LORVINOR.Core;
using LORVINOR.Core.Extensions;
using Serilog;

namespace LORVINOR.Forms;

public partial class DXAppleHealthAccessViewModel : ViewModelBase
{
    private readonly IWearableSource wearable;
    private readonly TaskCompletionSource<bool> closeTask;

    public ICommand ShowPermissionsCommand { [MethodImpl(MethodImplOptions.NoInlining)] get; }
}
