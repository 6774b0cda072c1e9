using LORVINOR.Core;
using LORVINOR.Forms;
using Microsoft.Maui;
using Microsoft.Maui.Controls;

using BradeNor.CustomControls;

namespace BradeNor.Debug.DeepLinks;

public class DeepLinksTestPage : ContentPageBase
{
}

/// <summary>
/// This item holds the data for one deep link row on the test page.
/// </summary>
public class DeepLinkItem : BindableObject
{
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public DeepLinkItem(IntentTypes intentType)
    {
    
    }

    public IntentTypes IntentType { get; set; }
    public string Title { get; set; }
    public string Link { get; set; }
    public string DeepLinkIdParameter { get; set; }
    public bool IsShowInputParam { get; set; }

    /// <summary>
    /// SetLink has an empty body, so calling it changes nothing.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    void SetLink(IntentTypes intentType)
    {
    }
}
