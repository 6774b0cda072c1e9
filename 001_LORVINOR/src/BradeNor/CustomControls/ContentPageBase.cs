using Microsoft.Maui.Controls;
using LORVINOR.Core.Interfaces;
using LORVINOR.Core.ServiceProviders;
using BradeNor.Common.Interfaces;
using BradeNor.Extensions;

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
