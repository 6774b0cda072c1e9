/*
 * Holds a private static method marked NoInlining, which stops the runtime from inlining it into
 * any caller.
 */
using Plugin.Maui.Apptentive;
using UIKit;

namespace BradeNor.ExtensionMethods
{
    public static class AppHostBuilderExtensions
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static void InjectCustomImplementation(Type essentialServiceType, object implementation)
        {

        }
    }
}
