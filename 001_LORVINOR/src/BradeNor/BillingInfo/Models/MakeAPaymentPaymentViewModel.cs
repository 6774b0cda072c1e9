using System.Windows.Input;
using LORVINOR.Forms.Commands;

namespace BradeNor.BillingInfo.Models
{
    /// <summary>
    /// The payment part of a payment's document: the amount entered, in cents, checked against the
    /// balance due.
    /// </summary>
    public class MakeAPaymentPaymentViewModel
    {
        readonly decimal _totalDue;

        public MakeAPaymentPaymentViewModel(decimal totalDue)
        {
            _totalDue = totalDue;
            KeyboardInputChangedCommand = new BaseCommandWithParameter(_ => IsTotalPaymentError = ParsePaymentAmount > _totalDue * 100);
        }

        public int ParsePaymentAmount { get; set; }

        public bool IsTotalPaymentError { get; private set; }

        public ICommand KeyboardInputChangedCommand { get; }

        public ICommand PageAppearingCommand { get; set; }
    }
}
