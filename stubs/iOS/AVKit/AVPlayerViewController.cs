// Stand-in for AVKit's player view controller: it holds the player, whether controls show and how the video fills it.
using AVFoundation;
using UIKit;

namespace AVKit;

public partial class AVPlayerViewController : UIViewController
{
    public AVPlayer Player { get; set; }
    public bool ShowsPlaybackControls { get; set; } = true;
    public bool AllowsPictureInPicturePlayback { get; set; }
    public AVLayerVideoGravity VideoGravity { get; set; }
}
