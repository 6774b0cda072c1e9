/*
 * Debug view model whose handlers each push a newly built debug page onto Navigation, one for
 * call-to-action templates and one for hero content.
 */
using System.Runtime.CompilerServices;
using System.Windows.Input;

namespace LORVINOR.Forms
{
    public partial class CommonCtaDebugViewModel : ViewModelBase
	{
		public ICommand ShowHeroDebugCommand { get; }
		public ICommand DXShowCtaTemplateDebugCommand { get; }
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		async Task ShowCtaTemplateDebug()
		{
			await Navigation.PushAsync(new Debug.DXCtaTemplateDebugPage());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		async Task ShowHeroDebug()
		{
			await Navigation.PushAsync(new Debug.HeroDebugPage());
		}
	}
}
