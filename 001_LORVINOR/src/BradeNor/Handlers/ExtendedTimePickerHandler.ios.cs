/*
 * Customizes the iOS time picker so that, when editing ends, the chosen time is snapped to the
 * nearest five-minute mark. The static constructor routes Time updates to the base MapTime only
 * for MauiTimePicker platform views. Each instance adds a mapping that attaches an EditingDidEnd
 * handler, and that handler does the rounding by writing a corrected date back to the native
 * picker.
 */
using System.Diagnostics;
using Foundation;
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;

namespace BradeNor.Handlers;

using Debug = System.Diagnostics.Debug;

public class ExtendedTimePickerHandler : TimePickerHandler
{
    static ExtendedTimePickerHandler()
    {
        Mapper.ReplaceMapping<ITimePicker, ITimePickerHandler>(nameof(ITimePicker.Time),
            (handler, view) =>
            {
                if (handler.PlatformView is MauiTimePicker timePicker)
                {
                    Debug.WriteLine($"Hit the ExtendedTimePickerHandler Mapper");
                    MapTime(handler, view);
                }
            });
    }
    
    public ExtendedTimePickerHandler()
    {
        Mapper.AppendToMapping("EventMapper", (handler, view) =>
        {
            if (handler.PlatformView is MauiTimePicker timePicker)
            {
                Debug.WriteLine($"Hit the ExtendedTimePickerHandler EventMapper");

                timePicker.EditingDidEnd += (_, _) =>
                {
                    Debug.WriteLine($"Hit the ExtendedTimePickerHandler EditingDidEnd");
                    // The result is null when the platform view is not a MauiTimePicker, and the
                    // handler then leaves the time unchanged.
                    var newDate = (handler.PlatformView as MauiTimePicker)?.Picker.Date.ToDateTime();
                    if (newDate is null)
                        return;

                    // Remainders 1 and 2 round down and 3 and 4 round up: 10:12 becomes 10:10,
                    // 10:13 becomes 10:15, and 10:58 becomes 11:00 because AddMinutes carries into
                    // the hour.
                    var modTest = newDate.Value.Minute % 5;
                    Debug.WriteLine($"Hit modTest {modTest}");
                    if (modTest is > 0 and <= 2)
                    {
                        Debug.WriteLine($"We should lower the min");
                        var lower = newDate.Value.AddMinutes(-modTest);
                        (handler.PlatformView as MauiTimePicker).Picker.Date = lower.ToNSDate();
                    }
                    if (modTest >= 3)
                    {
                        Debug.WriteLine($"We should raise the min");
                        var higher = newDate.Value.AddMinutes(5 - modTest);
                        (handler.PlatformView as MauiTimePicker).Picker.Date = higher.ToNSDate();
                    }
                };
            }
        });
    }
}
