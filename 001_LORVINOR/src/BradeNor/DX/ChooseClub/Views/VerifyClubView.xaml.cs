/*
 * XAML view that loads its markup and exposes a write-only ConfirmButtonText; setting it stores
 * the value in ConfirmButtonTextProperty, where bindings in the markup can read it.
 */
using System.Diagnostics.CodeAnalysis;

using Microsoft.Maui.Controls;

using LORVINOR.Forms;
using LORVINOR.Forms.DX.ClubInfo.ViewModels;

namespace BradeNor.DX.ChooseClub.Views;

public partial class VerifyClubView
{
	public static readonly BindableProperty ConfirmButtonTextProperty = BindableProperty.Create(nameof(ConfirmButtonText), typeof(string), typeof(VerifyClubView));

	public VerifyClubView()
	{
		InitializeComponent();
	}

	public string ConfirmButtonText { set => SetValue(ConfirmButtonTextProperty, value); }
}
