/*
 * Page that builds its XAML, creates its view model through dependency injection, gives it the
 * contact view, then makes it the binding context.
 */
using CommunityToolkit.Mvvm.Messaging;
using LORVINOR.Core.Services;
using LORVINOR.Forms;

namespace BradeNor.DX.PersonalDetails.Details;

public partial class PersonalDetailsPage : ContentPageBase
{
    public PersonalDetailsPage()
    {
        InitializeComponent();
        // ActivatorUtilities fills the view model's constructor parameters from the app's service
        // provider.
        var viewModel = ActivatorUtilities.CreateInstance<PersonalDetailsViewModel>(MauiProgram.Services);
        // Must follow InitializeComponent, because the named ContactView element is assigned
        // there.
        viewModel.AttachContactView(ContactView);
        BindingContext = viewModel;
    }

    public void UnfocusFields()
    {
    }
}
