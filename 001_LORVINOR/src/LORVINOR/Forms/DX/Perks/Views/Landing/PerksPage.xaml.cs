/*
 * Perks landing page that loads its XAML layout and then sets a new PerksViewModel as its binding
 * context, so the XAML bindings resolve once the constructor finishes.
 */
using CommunityToolkit.Mvvm.Messaging;
using Microsoft.Maui.Controls.Shapes;
using LORVINOR.Forms.DX.CustomControls;
using LORVINOR.Forms.DX.Perks.Models;
using LORVINOR.Forms.DX.Perks.Pages;
using LORVINOR.Forms.DX.Perks.ViewModels;
using LORVINOR.Forms.DX.Perks.ViewModels.Landing;
using LORVINOR.Forms.DX.Perks.Views.FilterAndSort;
using System.Runtime.CompilerServices;

namespace LORVINOR.Forms.DX.Perks.Views.Landing;

public partial class PerksPage : LORVINOR.Forms.ContentPageBase
{
    public PerksPage()
    {
        InitializeComponent();
        BindingContext = new PerksViewModel();
    }
}
