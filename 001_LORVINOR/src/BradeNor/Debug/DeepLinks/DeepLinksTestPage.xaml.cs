/*
 * Hosts a deep-link test page bound to a DeepLinksTestViewModel built from the given path. It also
 * defines DeepLinkItem, which turns one IntentTypes value into a readable Title and a lowercase
 * Link.
 */
using LORVINOR.Core;
using LORVINOR.Forms;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

using BradeNor.CustomControls;

namespace BradeNor.Debug.DeepLinks;

public partial class DeepLinksTestPage : ContentPageBase
{
    public DeepLinksTestPage(string path)
    {
        InitializeComponent();
        BindingContext = new DeepLinksTestViewModel(path);
    }
}

public class DeepLinkItem : BindableObject
{
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DeepLinkItem(IntentTypes intentType)
    {
        IntentType = intentType;
        var name = intentType.ToString();
        // Names with underscores are split on them and title-cased: ORDER_DETAILS becomes "Order
        // Details". Other names get a space before every capital except the first: OrderDetails
        // becomes "Order Details", and URLPath becomes "U R L Path".
        Title = name.Contains('_')
            ? System.Globalization.CultureInfo.InvariantCulture.TextInfo.ToTitleCase(name.Replace('_', ' ').ToLowerInvariant())
            : System.Text.RegularExpressions.Regex.Replace(name, "(?<!^)([A-Z])", " $1");
        SetLink(intentType);
    }

    public IntentTypes IntentType { get; set; }
    public string Title { get; set; }
    public string Link { get; set; }
    public string DeepLinkIdParameter { get; set; }
    public bool IsShowInputParam { get; set; }

    /// <summary>
    /// The link's path names its intent type.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    void SetLink(IntentTypes intentType)
    {
        // Underscores stay here, so ORDER_DETAILS gives order_details while its Title reads "Order
        // Details".
        Link = intentType.ToString().ToLowerInvariant();
    }
}
