/*
 * Wraps an inner Entry in a bordered search box. The write-only properties pass text, placeholder
 * and the search and clear commands straight to the Entry, and Focus and Unfocus act on the Entry.
 * When the Entry's focus changes, Focused subscribers get the flag and the border stroke switches
 * between the two stored colours. Clearing runs the shared clear action and then refreshes the
 * clear icon and the placeholder label.
 */
using System.Windows.Input;
using LORVINOR.Core.Constants;
using LORVINOR.Core.ServiceClasses.Monolith;

namespace BradeNor.CustomControls;


/// <summary>
/// Large Search bar 
/// </summary>
public partial class ExtendedSearchBar : ContentView
{
    public delegate void FocusEventHandler(object sender, bool isFocused);

    private Color _unfocusedBorderColor;
    private Color _focusedBorderColor;

    public event FocusEventHandler Focused;

    public ExtendedSearchBar()
    {
        InitializeComponent();
    }

    #region Text property

    public string Text
    {
        set => Entry.Text = value;
    }

    #endregion

    #region Placeholder property

    public string Placeholder
    {
        set => Entry.Placeholder = value;
    }

    #endregion

    #region SearchCommand property

    public ICommand SearchCommand
    {
        set => Entry.ReturnCommand = value;
    }

    #endregion

    #region ClearCommand property

    public ICommand ClearCommand
    {
        set => Entry.ClearCommand = value;
    }

    #endregion

    /// <summary>
    /// The new keyword hides the base Focus, so callers focus the inner Entry rather than the outer
    /// view.
    /// </summary>
    public new void Focus()
    {
        Entry.Focus();
    }

    public new void Unfocus()
    {
        Entry.Unfocus();
    }

    #region UnfocusedBorderColor property

    public Color UnfocusedBorderColor
    {
        set
        {
            _unfocusedBorderColor = value;
            // The colour is applied to the border at once, as well as being kept for later focus
            // changes.
            View.Stroke = value;
        }
    }

    #endregion

    #region FocusedBorderColor property

    public Color FocusedBorderColor
    {
        // The colour is only stored here and reaches the border on the next focus change.
        set => _focusedBorderColor = value;
    }

    #endregion

    private void ClearHandler()
    {
        ClearFunction.ActionWithParam(Event.SearchBarInfoClearOnCross);

        UpdateControls();
    }

    private void UpdateControls()
    {
        // The clear icon is hidden (opacity 0) for null or empty text and shown otherwise.
        ClearIconContainer.Opacity = string.IsNullOrEmpty(Entry.Text) ? 0 : 1;
        PlaceholderLabel.Generate(Entry.Text, Entry.Placeholder);
    }

    private void OnEntryFocused(object sender, FocusEventArgs e)
    {
        Focused?.Invoke(sender, e.IsFocused);

        View.Stroke = e.IsFocused ? _focusedBorderColor : _unfocusedBorderColor;
    }
}
