/*
 * Subclasses the MAUI iOS text field; the parameterless constructor runs frame and alignment-rect
 * conversions on a rectangle offset 40 points down.
 */
using CoreGraphics;
using Foundation;
using Microsoft.Maui.Platform;
using ObjCRuntime;
using UIKit;

namespace BradeNor.Handlers;

public class ExtendedMauiTextField : MauiTextField
{
    public ExtendedMauiTextField()
    {
        FrameForAlignmentRect(new CGRect(0, 40, 0, 0));
        AlignmentRectForFrame(new CGRect(0, 40, 0, 0));
    }

    public ExtendedMauiTextField(NativeHandle handle) : base(handle)
    {
    }
}
