/*
 * Extends the iOS label handler with three ExtendedLabel properties, each mapped to an update on
 * the native label.
 */
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using LORVINOR.Forms;
using LORVINOR.Forms.Services;
using UIKit;

namespace BradeNor.Handlers;

public class ExtendedLabelHandler : LabelHandler
{
    static ExtendedLabelHandler()
    {
        // The mapper passes base types, so these casts yield null for other handlers or views; the
        // Map methods then skip the update when the handler is null.
        Mapper.AppendToMapping(nameof(ExtendedLabel.Subscript), (handler, view) => MapSubscript(handler as ExtendedLabelHandler, view as ExtendedLabel));
        Mapper.AppendToMapping(nameof(ExtendedLabel.AdjustsFontSizeToFitWidth), (handler, view) => MapAdjustsFontSizeToFitWidth(handler as ExtendedLabelHandler, view as ExtendedLabel));
        Mapper.AppendToMapping(nameof(ExtendedLabel.IosAvoidOrphanWord), (handler, view) => MapIosAvoidOrphanWord(handler as ExtendedLabelHandler, view as ExtendedLabel));
    }
    
    public static void MapSubscript(ExtendedLabelHandler handler, ExtendedLabel view)
        => handler?.PlatformView?.UpdateSubscript(view?.Subscript ?? "");

    public static void MapAdjustsFontSizeToFitWidth(ExtendedLabelHandler handler, ExtendedLabel view)
        => handler?.PlatformView?.UpdateAdjustsFontSizeToFitWidth(view?.AdjustsFontSizeToFitWidth ?? false);

    /// <summary>
    /// Without an ExtendedLabel, this falls back to the app-wide SettingsService.AvoidOrphanWords
    /// value rather than to false.
    /// </summary>
    public static void MapIosAvoidOrphanWord(ExtendedLabelHandler handler, ExtendedLabel view)
        => handler?.PlatformView?.UpdateAvoidOrphanWord(view?.IosAvoidOrphanWord ?? SettingsService.AvoidOrphanWords);
}
