/*
 * Entry subtype that adds write-only settings for paste, keeping the keyboard active or open, a
 * done button, Android padding and end ellipsis, and a numeric keyboard dot. It also takes
 * commands for keep-open, focus and unfocus, plus two private handlers for keep-open and focus.
 */
using System.Windows.Input;

namespace LORVINOR.Forms
{
    public partial class ExtendedEntry : Entry
    {
        public ExtendedEntry()
        {
        }

        public bool HasTextPaddingAndroid
        {
            set { }
        }

        public bool EnablePaste
        {
            set { }
        }

        public bool IsKeyboardAlwaysActive
        {
            set { }
        }

        public ICommand KeepOpenCommand
        {
            set { }
        }

        public bool KeepOpen
        {
            set { }
        }

        public ICommand FocusCommand
        {
            set { }
        }

        public ICommand UnfocusCommand
        {
            set { }
        }

        public bool DoneButtonEnabled
        {
            set { }
        }

        public bool EllipsizeEndAndroid
        {
            set { }
        }

        public bool IsNumericKeyboardDotEnabled
        {
            set { }
        }

        /// <summary>
        /// Takes its argument as object, the shape an ICommand execute delegate passes, so the
        /// keep-open value is not strongly typed here.
        /// </summary>
        void OnKeepOpenCommand(object keepOpen)
        {
        }

        void OnSelectedFocus()
        {
        }
    }
}
