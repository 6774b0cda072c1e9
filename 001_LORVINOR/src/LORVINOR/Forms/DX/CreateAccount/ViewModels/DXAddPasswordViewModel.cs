using System.Collections.Generic;
using Microsoft.Maui.Controls;
using LORVINOR.Tools;

namespace LORVINOR.Forms.DX.CreateAccount.ViewModels
{
    public class DXAddPasswordViewModel: DXBasePasswordViewModel
    {
        /// <summary>
        /// Write-only. Assigning replaces the list held by PasswordDetail rather than adding to it.
        /// </summary>
        public List<ValidationTextItemViewModel> ValidationTextItems
        {
            set => PasswordDetail.ValidationTextItems = value;
        }
        /// <summary>
        /// Builds the two password requirement rows in display order. Both start unvalidated with
        /// the icon hidden, and the finished list is handed over in one assignment.
        /// </summary>
        private void AddValidation()
        {
            var listQuirements = new List<ValidationTextItemViewModel>();
            var newItem = new ValidationTextItemViewModel()
            {
                ValidationText = MF.PasswordValidateText1,
                IconColor = Configs.ColorHighlight,
                FontAttributes = FontAttributes.None,
                IsValidated = false,
                IsVisibltyIcon = false
            };
            listQuirements.Add(newItem);
            newItem = new ValidationTextItemViewModel()
            {
                ValidationText = MF.PasswordValidateText2,
                IconColor = Configs.ColorHighlight,
                FontAttributes = FontAttributes.None,
                IsValidated = false,
                IsVisibltyIcon = false
            };
            listQuirements.Add(newItem);
            ValidationTextItems = listQuirements;
        }

    }
}
