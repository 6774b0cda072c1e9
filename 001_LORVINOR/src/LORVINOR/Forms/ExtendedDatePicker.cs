/*
 * DatePicker subtype that adds a write-only Culture string property.
 */
namespace LORVINOR.Forms
{
    public partial class ExtendedDatePicker : DatePicker
    {
        public string Culture
        {
            set { }
        }

        public ExtendedDatePicker()
        {
        }
    }
}
