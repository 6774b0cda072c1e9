using System.Windows.Input;

namespace LORVINOR.Forms
{
    /// <summary>
    /// What the picker's return key does.
    /// </summary>
    public partial class ExtendedDatePicker
    {
        public ICommand ReturnCommand { get; set; }

        public object ReturnCommandParameter { get; set; }

        public ReturnType ReturnType { get; set; }
    }
}
