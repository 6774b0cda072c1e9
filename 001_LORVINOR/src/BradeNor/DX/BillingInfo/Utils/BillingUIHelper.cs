/*
 * Static UI helper for billing pages that takes a view, its ExtendedScrollView and a property
 * name.
 */
using Microsoft.Maui.Controls;
using LORVINOR.Forms;

namespace BradeNor.DX.BillingInfo.Utils;

public static class BillingUIHelper
{
    #region Public Methods

    public static void ScrollToErrorView(View viewToScroll, ExtendedScrollView scrollView, string propertyName)
    {

    }

    #endregion
}
