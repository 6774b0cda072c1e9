/*
 * Implements the image loader's logger interface with empty methods, so all of its debug and error
 * messages are discarded.
 */
using System.Runtime.CompilerServices;
using FFImageLoading.Helpers;

namespace LORVINOR.Forms;

public class FFImageLogger : IMiniLogger
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Debug(string message)
    {

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Error(string errorMessage)
    {

    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Error(string errorMessage, Exception ex)
    {

    }
}
