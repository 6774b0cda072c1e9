/*
 * Reads and sets the main screen's brightness through UIKit. It also keeps the level the screen
 * had when the service was built, so callers can restore it through DefaultBrightness.
 */
using LORVINOR.Utilities;
using System.Runtime.CompilerServices;
using UIKit;

namespace LORVINOR.iOS.Services
{
    public class BrightnessService : IBrightnessService
    {
        private readonly float _defaultBrightness;

        public float CurrentBrightness
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // UIKit reports brightness as an nfloat, which is narrowed to float here.
                return (float)UIScreen.MainScreen.Brightness;
            }
        }

        public float DefaultBrightness
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return _defaultBrightness;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetBrightness(float brightness)
        {
            UIScreen.MainScreen.Brightness = brightness;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public BrightnessService()
        {
            // Captured only once, in the constructor, so later SetBrightness calls leave
            // DefaultBrightness unchanged.
            _defaultBrightness = (float)UIScreen.MainScreen.Brightness;
        }
    }
}
