/*
 * View model for the password step of account creation. Two rules are listed: at least 8
 * characters, and at least one letter and one digit. Each rule's status updates as the password
 * changes. Continue checks the rules and the confirmation, calls CreateAccount with the email and
 * any temporary name and country, and on success opens the verify-email page with the new account
 * holder key.
 */
using System.Collections.Generic;
using CommunityToolkit.Mvvm.Input;
using Microsoft.Maui.Controls;
using LORVINOR.Core;
using LORVINOR.Forms.DX.CreateAccount.Models;
using LORVINOR.Forms.DX.CreateAccount.Views;
using LORVINOR.Tools;
using BradeNor;
using BradeNor.Resources;

namespace LORVINOR.Forms.DX.CreateAccount.ViewModels
{
    public class DXAddPasswordViewModel: DXBasePasswordViewModel
    {
        private readonly AddPasswordMode _mode;
        private readonly string _email;
        /// <summary>
        /// May be null; its name and country fields are then passed to CreateAccount as null.
        /// </summary>
        private readonly TempAccountInfo _accountInfo;

        /// <summary>
        /// A new account gets the password once it meets the rule lines and the confirmation matches it.
        /// </summary>
        public DXAddPasswordViewModel(AddPasswordMode mode, string email, TempAccountInfo accountInfo)
        {
            _mode = mode;
            _email = email;
            _accountInfo = accountInfo;
            ConfirmPassword = new ValidatableObject<string>();
            // The rule list is built before the change handler is attached, so the first keystroke
            // finds both rules in place.
            AddValidation();
            // Every change rechecks every rule; for example, "abc12345" passes both the
            // 8-character minimum and the letter-and-digit rule.
            Password.ActionOnValueChange = value => ValidationTextItems.ForEach(item => item.IsValid = item.Rule.Check(value));
            ContinuePasswordCommand = new AsyncRelayCommand(ContinueAsync);
        }

        public ValidatableObject<string> ConfirmPassword { get; }

        public IAsyncRelayCommand ContinuePasswordCommand { get; }

        public PasswordDetail PasswordDetail { get; } = new();

        /// <summary>
        /// Assigning replaces the list held by PasswordDetail rather than adding to it.
        /// </summary>
        public List<ValidationTextItemViewModel> ValidationTextItems
        {
            get => PasswordDetail.ValidationTextItems;
            set => PasswordDetail.ValidationTextItems = value;
        }

        private async Task ContinueAsync()
        {
            // Shows the text of the first rule that fails: "abc" gets the length text, while
            // "abcdefgh" passes the length rule and gets the letter-and-digit text.
            Password.Error = ValidationTextItems.FirstOrDefault(item => !item.Rule.Check(Password.Value))?.ValidationRuleText;
            // A confirmation mismatch is reported only when the password itself passes, so at most
            // one of the two errors shows.
            ConfirmPassword.Error = Password.Error is null && ConfirmPassword.Value != Password.Value ? Strings.ErrorMatchPassword : null;
            if (Password.Error is not null || ConfirmPassword.Error is not null)
                return;

            IsBusy = true;
            var response = await DependencyContainer.Resolve<IUserManager>().CreateAccount(_email, Password.Value, _accountInfo?.FirstName, _accountInfo?.LastName, _accountInfo?.Country);
            IsBusy = false;
            // On failure the page stays open and the response's ExtendedData is shown as the
            // password error.
            if (!response.HasValue)
            {
                PasswordErrorMessage = response.ExtendedData;
                return;
            }
            await Shell.Current.Navigation.PushAsync(new DXVerifyEmailPage { BindingContext = new DXVerifyEmailViewModel(_email, response.Response.AccountHolderKey) });
        }
        private void AddValidation()
        {
            var listQuirements = new List<ValidationTextItemViewModel>();
            var newItem = new ValidationTextItemViewModel()
            {
                ValidationRuleText = MF.PasswordValidateText1,
                IconColor = Configs.ColorHighlight,
                FontAttributes = FontAttributes.None,
                IsValid = false,
                Rule = new InputLengthRule<string> { MinimumInputLength = 8 },
                IsVisibltyIcon = false
            };
            listQuirements.Add(newItem);
            newItem = new ValidationTextItemViewModel()
            {
                ValidationRuleText = MF.PasswordValidateText2,
                IconColor = Configs.ColorHighlight,
                FontAttributes = FontAttributes.None,
                IsValid = false,
                Rule = new ContainsRegexRule<string> { RegularExpressionEvaluator = new(@"(?=.*\p{L})(?=.*\d)") },
                IsVisibltyIcon = false
            };
            listQuirements.Add(newItem);
            // Assigning through the property stores the list in PasswordDetail, where the getter
            // reads it back.
            ValidationTextItems = listQuirements;
        }

    }
}
