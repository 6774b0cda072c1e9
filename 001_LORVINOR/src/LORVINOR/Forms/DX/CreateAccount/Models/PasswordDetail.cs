using LORVINOR.Forms.DX.CreateAccount.ViewModels;

namespace LORVINOR.Forms.DX.CreateAccount.Models
{
    /// <summary>
    /// The rule lines a new password is checked against.
    /// </summary>
    public class PasswordDetail
    {
        public List<ValidationTextItemViewModel> ValidationTextItems { get; set; } = new();
    }
}
