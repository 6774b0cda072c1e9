namespace LORVINOR.Forms;

public partial class DXDocumentViewModel
{
    /// <summary>
    /// The payment part of a payment's document.
    /// </summary>
    public object SleevePayment { get; set; }
}
