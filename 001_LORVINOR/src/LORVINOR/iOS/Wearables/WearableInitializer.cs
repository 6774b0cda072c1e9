/*
 * Enables its wearable source when marked as initialized: setting IsInited to true asks the
 * wearables service to enable the source for this type. Setting it to false only records the flag.
 */
using System.Runtime.CompilerServices;
using LORVINOR.Core;
using LORVINOR.Core.Extensions;
using LORVINOR.Forms;

namespace LORVINOR.iOS.Wearables
{
	public class WearableInitializer : IWearableInitializer
	{
		bool _isInited;

		public bool IsInited
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				_isInited = value;

				// Every assignment of true enables the source again, even if it was already
				// initialized.
				if (_isInited)
				{
					var wearablesService = WearablesPlatform.Instance.GetService<IWearablesService>();
					// Failures of the enable call go to ExceptionHandler.ShowUnexpectedAndLog
					// instead of reaching the setter's caller.
					wearablesService.EnableSource(this.GetType(), true).Safe(ExceptionHandler.ShowUnexpectedAndLog);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public WearableInitializer()
		{
			_isInited = false;
		}
	}
}
