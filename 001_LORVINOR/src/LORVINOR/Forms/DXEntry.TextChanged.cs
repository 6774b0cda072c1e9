namespace LORVINOR.Forms;

public partial class DXEntry
{
    EventHandler<TextChangedEventArgs> _textChanged;

    /// <summary>
    /// Raised by the entry, as its sender, when the text of its field changes.
    /// </summary>
    public event EventHandler<TextChangedEventArgs> TextChanged
    {
        add
        {
            if (_textChanged is null)
                TextField.TextChanged += OnFieldTextChanged;
            _textChanged += value;
        }
        remove
        {
            _textChanged -= value;
            if (_textChanged is null)
                TextField.TextChanged -= OnFieldTextChanged;
        }
    }

    void OnFieldTextChanged(object sender, TextChangedEventArgs e) => _textChanged?.Invoke(this, e);
}
