/*
 * Partial iOS implementation of ILocalize that declares a parameterless constructor.
 */
using Foundation;
using LORVINOR.Core.Interfaces;
using System.Runtime.CompilerServices;
using UIKit;

namespace LORVINOR.iOS.Services
{
    public partial class LocalizeiOS : ILocalize
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LocalizeiOS()
        {
        }
    }
}
