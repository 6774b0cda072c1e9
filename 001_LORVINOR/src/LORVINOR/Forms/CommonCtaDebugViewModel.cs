using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace LORVINOR.Forms
{
    public partial class CommonCtaDebugViewModel : ViewModelBase
	{
		public ICommand ShowHeroDebugCommand { get; }
		public ICommand DXShowCtaTemplateDebugCommand { get; }
		
		/// <summary>
		/// Empty bodies; the commands bound to them currently do nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		async Task ShowCtaTemplateDebug()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		async Task ShowHeroDebug()
		{
		}
	}
}
