// Stand-in for CommunityToolkit.Maui.Core: the enums the app names (status bar style, media state).
namespace CommunityToolkit.Maui.Core;

/// <summary>The colour of the status bar's text and icons.</summary>
public enum StatusBarStyle
{
    Default,
    LightContent,
    DarkContent
}

/// <summary>The state a media player is in.</summary>
public enum MediaElementState
{
    None,
    Opening,
    Buffering,
    Playing,
    Paused,
    Stopped,
    Failed
}
