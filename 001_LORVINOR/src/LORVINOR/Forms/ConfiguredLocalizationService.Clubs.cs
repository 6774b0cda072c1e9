namespace LORVINOR.Forms;

public partial interface IConfiguredLocalizationService : IDisposable
{
    /// <summary>
    /// The key's text in the member's language, on no screen in particular.
    /// </summary>
    string GetString(string key);

    /// <summary>
    /// Tells when the member's language changes.
    /// </summary>
    ILocaleProvider LocaleProvider { get; }
}

/// <summary>
/// Tells when the member's language changes.
/// </summary>
public interface ILocaleProvider
{
    event EventHandler LocaleChanged;
}

public partial class ConfiguredLocalizationService : ILocaleProvider
{
    public event EventHandler LocaleChanged;

    public string GetString(string key) => _localization.GetString(key);

    public ILocaleProvider LocaleProvider => this;

    /// <summary>
    /// The screens' texts are let go; those who listened for a change of language are no longer told.
    /// </summary>
    public void Dispose()
    {
        _configs = null;
        LocaleChanged = null;
    }
}
