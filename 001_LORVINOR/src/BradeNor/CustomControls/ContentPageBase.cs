using Microsoft.Maui.Controls;
using LORVINOR.Core.Interfaces;

namespace BradeNor.CustomControls;

/// <summary>
/// A page that takes a start parameter and returns a result; the parameter is accepted but not
/// stored.
/// </summary>
public abstract class ContentPageBase<TParameter, TResult> : ContentPageBase<TResult>
{
    protected ContentPageBase(TParameter parameter)
    {
    }
}

/// <summary>
/// A page that ends with a result of type TResult.
/// </summary>
public abstract class ContentPageBase<TResult> : LORVINOR.Forms.ContentPageBase
{
}
