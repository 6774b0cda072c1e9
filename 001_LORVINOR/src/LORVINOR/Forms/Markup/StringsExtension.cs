namespace LORVINOR.Forms.Markup;

/// <summary>
/// {Strings Key} in markup: the app's text of that key, in the member's language.
/// </summary>
[ContentProperty(nameof(Key))]
public class StringsExtension : IMarkupExtension<string>
{
    public string Key { get; set; }

    public string ProvideValue(IServiceProvider serviceProvider) => BradeNor.Resources.LocalizationResourceManager.Instance.GetString(Key);

    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
}
