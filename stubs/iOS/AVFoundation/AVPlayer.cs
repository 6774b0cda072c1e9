// Stand-in for AVFoundation's player: it keeps its item, rate and position; nothing is played.
using Foundation;

namespace AVFoundation;

public partial class AVPlayer : NSObject
{
}
