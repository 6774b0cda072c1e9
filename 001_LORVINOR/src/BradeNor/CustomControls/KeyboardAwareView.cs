/*
 * Grid that keeps its content clear of the on-screen keyboard. It sets its bottom padding to the
 * keyboard offset reported through an IKeyboardListener from the dependency service. The
 * constructor registers only when a listener resolves, and Cleanup removes it.
 */
using System.Runtime.InteropServices;
using DependencyService = LORVINOR.Forms.DependencyService;

namespace BradeNor.CustomControls;

public class KeyboardAwareView : Grid, ICleanupable
{
    public void Cleanup()
    {
        DependencyService
            .Get<IKeyboardListener>()
            ?.RemoveListener();
    }
    
    private void CleanupInternal()
    {
        if (!IsVisible)
        {
            this.IsVisible = true;
            DependencyService.Get<IKeyboardListener>().AddListener(UpdateKeyboardOffset);

            this.IsVisible = false;

            this.Padding = new Thickness(left: 0, top: 0, right: 0, bottom: 0);

            DependencyService.Get<IKeyboardListener>().RemoveListener();
        }
    }

    public KeyboardAwareView()
    {
        if (DependencyService.Get<IKeyboardListener>() != null)
        {
            #region 1
            

            this.IsVisible = true;
            // Cleanup runs first, so a listener left registered earlier is removed before this one
            // is added.
            this.Cleanup();
            DependencyService.Get<IKeyboardListener>().AddListener(UpdateKeyboardOffset);
            #endregion
        }
    }

    private void UpdateKeyboardOffset(NFloat keyboardOffset)
    {
        // An offset of zero or less clears all padding, while an offset of 280 gives Thickness(0,
        // 0, 0, 280).
        if (keyboardOffset <= 0)
        {
            Padding = 0;

            return;
        }

        Padding = new Thickness(left: 0, top: 0, right: 0, bottom: keyboardOffset);
    }
}
