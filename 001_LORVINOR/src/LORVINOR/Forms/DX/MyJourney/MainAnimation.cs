using MPowerKit.Lottie;

namespace LORVINOR.Forms.DX.MyJourney;

/// <summary>
/// The journey's loading animation, played over and over.
/// </summary>
public class MainAnimation : LottieView
{
    public MainAnimation()
    {
        Source = "my_journey_loading.json";
        RepeatCount = -1;
    }
}
