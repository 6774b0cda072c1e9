using Foundation;
using LORVINOR.Core.Interfaces;
using System.Runtime.CompilerServices;
using UIKit;

namespace LORVINOR.iOS.Services
{
    public class LocalizeiOS : ILocalize
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LocalizeiOS()
        {
        }
    }
}
