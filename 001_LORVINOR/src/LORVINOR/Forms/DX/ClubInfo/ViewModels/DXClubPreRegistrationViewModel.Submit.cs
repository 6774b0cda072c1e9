/*
 * Drives pre-registration at a club: three validated fields, a legal checkbox, links to the
 * privacy and terms pages, a club change and submission. The constructor resolves its services and
 * builds the fields and commands. It calls SetClubInformation last, after everything it might
 * touch exists. SubmitAsync copies what was typed into each field, validates, and posts the names
 * and email for the club. On success it records the club globally and opens the success page; on
 * failure it shows the backend's message.
 */
using CommunityToolkit.Mvvm.Input;
using BradeNor;
using BradeNor.DX.ChooseClub.Views;
using LORVINOR.Core;
using LORVINOR.Core.Interfaces;
using LORVINOR.Forms.DX.Membership;
using LORVINOR.Models.DTO.PFX.MobileService;
using Res = BradeNor.Resources.Strings;

namespace LORVINOR.Forms.DX.ClubInfo.ViewModels
{
    public partial class DXClubPreRegistrationViewModel
    {
        /// <summary>
        /// Pre-registration at a club that is not open yet: the visitor's names and email go to the
        /// club, and the success page follows.
        /// </summary>
        public DXClubPreRegistrationViewModel(IBffClub club)
        {
            var services = MauiProgram.Services;
            _club = club;
            _pfxServices = services.GetRequiredService<IPFX>();
            _deviceService = services.GetRequiredService<IDeviceService>();
            _dialogService = services.GetRequiredService<IDialogService>();
            _featureAvailability = services.GetRequiredService<IFeatureAvailability>();
            // The pre-registration copy is shown from the start.
            _showPreRegistrationCopy = true;

            FirstNameViewModel = Field(Res.FirstNameText, "FirstName", new IsNotNullOrEmptyRule<string> { ValidationMessage = Res.RequiredField_FirstName });
            LastNameViewModel = Field(Res.LastNameText, "LastName", new IsNotNullOrEmptyRule<string> { ValidationMessage = Res.RequiredField_LastName });
            EmailViewModel = Field(Res.EmailAddress, "Email", new EmailRule<string> { ValidationMessage = Res.EnterValidEmail, NullOrEmptyValidationMessage = Res.RequiredField_Email });

            // Opens the club chooser in change mode on top of this page.
            ChangeClubCommand = new AsyncRelayCommand(() => Shell.Current.Navigation.PushAsync(new ChooseAClubPage(ChooserMode.ChangeClub)));
            SubmitCommand = new AsyncRelayCommand(SubmitAsync);
            OpenPrivacyPolicyCommand = new AsyncRelayCommand(() => OpenPageAsync("Privacy"));
            OpenTermsAndConditionsCommand = new AsyncRelayCommand(() => OpenPageAsync("TermsOfUse"));
            // Each tap flips the box.
            SelectCheckBoxCommand = new RelayCommand(() => LegalCheckBoxSelected = !LegalCheckBoxSelected);

            AnnouncementViewModel = new DXAnnouncementViewModel(ScreenToApply.Location_detail);
            SetClubInformation();
        }

        /// <summary>
        /// Each field gets exactly one rule; the placeholder is set on both the field and its
        /// entry, the automation id only on the entry.
        /// </summary>
        static DXEntryWithErrorViewModel<string> Field(string placeholder, string automationId, IValidationRule<string> rule)
        {
            var validation = new ValidatableObject<string>();
            validation.AddRule(rule);
            var field = new DXEntryWithErrorViewModel<string>(validation) { Placeholder = placeholder };
            field.Entry.Placeholder = placeholder;
            field.Entry.AutomationId = automationId;
            return field;
        }

        /// <summary>
        /// Pages are looked up by name in the cached page list; an unknown name does nothing, and a
        /// malformed address makes new Uri throw.
        /// </summary>
        static Task OpenPageAsync(string name) =>
            MauiProgram.Services.GetRequiredService<ICacheService>().Pages.TryGetValue(name, out var url) ? Launcher.OpenAsync(new Uri(url)) : Task.CompletedTask;

        /// <summary>
        /// Every field shows its error; only a form without errors (and with the legal box ticked
        /// where it shows) goes to the club.
        /// </summary>
        async Task SubmitAsync()
        {
            var fields = new[] { FirstNameViewModel, LastNameViewModel, EmailViewModel };
            // The entry text is copied into Value first, so validation sees what is on screen.
            foreach (var field in fields)
                field.Value = field.Entry.Text;
            // ToList runs Validate on every field before TrueForAll, so all three show their
            // errors even when the first fails; the checkbox counts only where it shows.
            if (!fields.Select(f => f.Validate()).ToList().TrueForAll(valid => valid) || (ShowLegalCheckbox && !LegalCheckBoxSelected))
                return;

            // The loading state covers only the backend call.
            IsLoading = true;
            var response = await _pfxServices.PreRegister(_club.Id, FirstNameViewModel.Value, LastNameViewModel.Value, EmailViewModel.Value);
            IsLoading = false;
            // Any code other than Success is an error, shown with the backend's extended text or a
            // generic description.
            if (response.ResponseCode != PFXResponseCodes.Success)
            {
                await _dialogService.ShowAlertAsync(Res.General_ErrorOccurredTitle, response.ExtendedData ?? Res.General_ErrorOccurredDescription, Res.General_OkText, false, this);
                return;
            }

            // The club is recorded globally before the success page opens.
            BradeNorApp.APP_PFX_CLUB_ID = _club.Id;
            // The success page is given false and the club's name.
            await Shell.Current.Navigation.PushAsync(new DXPreRegistrationSuccessPage { BindingContext = new DXPreRegistrationSuccessViewModel(false, _club.ClubName) });
        }
    }
}
