/*
 * Scrollable view for the web join flow debug screen whose layout comes entirely from its markup.
 */
using System.Diagnostics.CodeAnalysis;
using Microsoft.Maui.Controls.Xaml;
using LORVINOR.Forms;
using BradeNor.Debug.WebJoinFlow.ViewModels;

namespace BradeNor.Debug.WebJoinFlow.Views;

public partial class DefaultView : ExtendedScrollView
{
    public DefaultView()
    {
        InitializeComponent();
    }
}
