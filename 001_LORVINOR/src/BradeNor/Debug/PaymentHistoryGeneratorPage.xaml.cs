/*
 * Debug-only page, shown only when the "ShowDebugPage" feature is present, that generates payment
 * history through its own view model.
 */
using System.Diagnostics.CodeAnalysis;
using LORVINOR.Core;
using LORVINOR.Forms;
using BradeNor.DX.BillingInfo.Models;
using Microsoft.Maui.Controls.Xaml;

namespace BradeNor.Debug;

[RequiredFeatures("ShowDebugPage")]
public partial class PaymentHistoryGeneratorPage : ContentPageBase
{
    public PaymentHistoryGeneratorPage()
    {
        InitializeComponent();
        // A fresh view model is created for each page instance, so no state carries over between
        // visits.
        BindingContext = new PaymentHistoryGeneratorViewModel();
    }
}
