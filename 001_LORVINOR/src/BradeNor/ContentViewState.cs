/*
 * States a content view can show; Default, the first and zero value, is what an unset field of
 * this type holds.
 */
namespace BradeNor
{
    public enum ContentViewState
    {
        Default,
        Loading,
        Error,
        Offline,
        AlternateA,
        AlternateB,
        AlternateC,
        Success,
        Empty,
        ScreenReady,
        NoConnection,
        ConnectionError,
        Collapsed,
        Expanded,
    }
}
