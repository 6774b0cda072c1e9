/*
 * Adds iOS keyboard accessory toolbars to ExtendedEntry fields. Toolbar setup runs when the
 * handler connects to its native text field and again each time the ToolbarButtons property is
 * mapped. Each run builds new toolbars from the entry's ShowDoneButton and ShowNextButton flags.
 * The done button dismisses the keyboard by resigning first responder on the text field.
 */
using Microsoft.Maui.Handlers;
using Microsoft.Maui.Platform;
using UIKit;
using LORVINOR.Forms;
using LORVINOR.Utilities;

namespace BradeNor.Handlers;

public class ExtendedEntryHandler : BaseEntryHandler
{
    static ExtendedEntryHandler()
    {
        Mapper.AppendToMapping(Constants.ToolbarButtons, MapToolbarButtons);
    }

    protected override void ConnectHandler(MauiTextField platformView)
    {
        base.ConnectHandler(platformView);
        InitToolbarButtons();
    }

    private static void MapToolbarButtons(ExtendedEntryHandler handler, ExtendedEntry virtualView)
    {
        handler.InitToolbarButtons();
    }
    
    /// <summary>
    /// Returns early when either the native or the virtual view is null, as before connection. Both
    /// buttons are placed through InputAccessoryView, which holds one view, so when both flags are
    /// set the toolbar assigned last, the next button's, is the one kept.
    /// </summary>
    private void InitToolbarButtons()
    {
        if (PlatformView == null || VirtualView == null)
            return;
        
        if (VirtualView.ShowDoneButton)
        {
            AddDoneButton();
        }
        
        if (VirtualView.ShowNextButton)
        {
            AddNextButton();
        }
    }
    
    private void AddDoneButton()
    {
        var toolbar = PlatformView.CreateBaseToolbar();
        // The flexible space pushes the done button to the trailing edge of the toolbar.
        var flex = new UIBarButtonItem(UIBarButtonSystemItem.FlexibleSpace, null);
        
        var doneButton = new UIBarButtonItem(VirtualView.DoneButtonText, UIBarButtonItemStyle.Plain, (o, e) =>
        {
            PlatformView?.ResignFirstResponder();
        });
        var textAttributes = new UITextAttributes
        {
            Font = UIFont.FromName(LORVINOR.Utilities.Constants.RegularTextFont, 15),
            TextColor = UIColor.FromRGB(226, 64, 118)
        };
        doneButton.SetTitleTextAttributes(textAttributes, UIControlState.Normal);

        toolbar.SetItems([flex, doneButton], false);
        PlatformView.InputAccessoryView = toolbar;
    }

    private void AddNextButton()
    {
        var toolbar = PlatformView.CreateBaseToolbar();

        var nextButton = new UIBarButtonItem(VirtualView.NextButtonText, UIBarButtonItemStyle.Plain, (o, e) =>
        {
        });
        var textAttributes = new UITextAttributes
        {
            Font = UIFont.FromName(LORVINOR.Utilities.Constants.RegularTextFont, 15),
            TextColor = UIColor.FromRGB(226, 64, 118)
        };
        nextButton.SetTitleTextAttributes(textAttributes, UIControlState.Normal);

        // An empty UIBarButtonItem is placed before the next button, where the done toolbar has a
        // flexible space.
        toolbar.SetItems([new UIBarButtonItem(), nextButton], false);
        PlatformView.InputAccessoryView = toolbar;
    }

    private void RemoveDoneButton()
    {
        PlatformView.InputAccessoryView = null;
    }
}
