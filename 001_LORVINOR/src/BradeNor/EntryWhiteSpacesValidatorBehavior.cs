/*
 * Trims leading and trailing whitespace from an Entry's text on every change, and unsubscribes
 * when detached.
 */
namespace BradeNor;

public class EntryWhiteSpacesValidatorBehavior : Behavior<Entry>
{
    protected override void OnAttachedTo(Entry entry)
    {
        entry.TextChanged += OnEntryTextChanged;
        base.OnAttachedTo(entry);
    }

    protected override void OnDetachingFrom(Entry entry)
    {
        entry.TextChanged -= OnEntryTextChanged;
        base.OnDetachingFrom(entry);
    }

    /// <summary>
    /// Static, so one handler serves every attached Entry; a null Text stays null.
    /// </summary>
    static void OnEntryTextChanged(object sender, TextChangedEventArgs args)
    {
        ((Entry)sender).Text = ((Entry)sender).Text?.Trim();
    }
}
