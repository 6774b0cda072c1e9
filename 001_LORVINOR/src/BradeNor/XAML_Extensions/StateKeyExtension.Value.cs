namespace BradeNor.XAML_Extensions;

public partial class StateKeyExtension
{
    /// <summary>
    /// The state's key as text, such as an enum value's name.
    /// </summary>
    public string ProvideValue(IServiceProvider serviceProvider) => key?.ToString();

    object IMarkupExtension.ProvideValue(IServiceProvider serviceProvider) => ProvideValue(serviceProvider);
}
