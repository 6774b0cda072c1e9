/*
 * A window overlay with a nested element whose Contains answers false for every point, so it
 * claims no hit-test, and whose Draw paints nothing.
 */
using Microsoft.Maui.Graphics;
namespace BradeNor.Overlays;

public class PreviewModeOverlay : WindowOverlay
{
    public PreviewModeOverlay(IWindow window) : base(window)
    {
    }

    private class PreviewModeOverlayElement : IWindowOverlayElement, IDrawable
    {
        public PreviewModeOverlayElement(IWindowOverlay overlay)
        {
        }

        public bool Contains(Point point) => false;

        public void Draw(ICanvas canvas, RectF dirtyRect)
        {
        }
    }
}
