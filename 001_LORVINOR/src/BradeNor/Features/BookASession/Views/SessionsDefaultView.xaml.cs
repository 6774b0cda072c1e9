/*
 * Collection view code-behind deriving from ExtendedCollectionView; its constructor only calls
 * InitializeComponent to build its XAML content.
 */
using BradeNor.Features.BookASession.ViewModels;
using Microsoft.Maui.Graphics.Platform;
using LORVINOR.Models.DTO.PFX.MobileService;
using Microsoft.Maui.ApplicationModel;
using BradeNor.Services;

namespace BradeNor.Features.BookASession.Views;

public partial class SessionsDefaultView : CustomControls.ExtendedCollectionView
{
    public SessionsDefaultView()
	{
		InitializeComponent();
    }
}
