/*
 * Multiline text entry around an inner editor that caps text length and shows or hides the soft
 * keyboard as focus moves.
 */
using System.Windows.Input;
using BradeNor;

namespace LORVINOR.Forms;

public partial class DXEditor : DXBaseEntryControl
{
    
    public DXEditor()
    {
        this.InitializeComponent();
    }

    public string Value
    {
        set=> SetValue(ValueProperty, value);
    }

    protected override void SetFocus()
    {
        MultilineEditor.Focus();
    }

    public int MaxLength
    {
        get => MultilineEditor.MaxLength;
        set
        {
            // Zero or negative limits are ignored and the previous limit stays.
            if (value <= 0) return;
            MultilineEditor.MaxLength = value;
        }
    }
    
    public ReturnType ReturnType
    {
        set=> MultilineEditor.ReturnType = value;
    }
    
    public ICommand TextChangedCommand
    {
        set=> SetValue(TextChangedCommandProperty, value);
    }

    private void Handle_Focused(object sender, FocusEventArgs e)
    {
        ((IView)MultilineEditor).IsFocused = true;
        // Marks the inner editor focused before asking for the keyboard.
        KeyboardHelper.ShowKeyboard(MultilineEditor);
    }

    private void Handle_Unfocused(object sender, FocusEventArgs e)
    {
        ((IView)MultilineEditor).IsFocused = false;
        // Mirror of Handle_Focused: clears the focus flag and hides the keyboard.
        KeyboardHelper.HideKeyboard(MultilineEditor);
    }
    
    
    private void OnFocusChangeRequested(object sender, VisualElement.FocusRequestArgs e)
    {
    }


    protected override void Handle_Tapped(object sender, EventArgs e)
    {
        MultilineEditor.Focus();
        // The keyboard is requested only if focusing actually succeeded.
        if(MultilineEditor.IsFocused)
            KeyboardHelper.ShowKeyboard(MultilineEditor);
    }


    private void MultilineEditor_OnTextChanged(object sender, TextChangedEventArgs e)
    {
        var newValue = e.NewTextValue;
        var oldValue = e.OldTextValue;
        // Text past the limit is undone by writing the old text back into Value; e.g. with
        // MaxLength 5, pasting onto "abcde" to reach "abcdefg" sets Value back to "abcde".
        if (newValue != null && MaxLength > 0 && newValue.Length > MaxLength)
            Value = e.OldTextValue;
    }

}
