/*
 * XAML markup extension whose Key, the content property, is stored in a write-only field.
 */
using Microsoft.Maui.Controls;
using Microsoft.Maui.Controls.Xaml;

namespace BradeNor.XAML_Extensions;

[ContentProperty(nameof(Key))]
public partial class StateKeyExtension : IMarkupExtension<string>
{
    object key;

    public object Key { set => key = value; }

    public StateKeyExtension()
    {
    }
}
