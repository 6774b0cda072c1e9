using LORVINOR.Models.DTO.PFX.CdeService;

namespace LORVINOR.Models.DTO.PFX.MobileService
{
    /// <summary>
    /// An invoice as the member backend sends it: what it was for, what is left to pay and when it is due.
    /// </summary>
    public class PfxInvoice
    {
        public string Description { get; set; }

        public decimal? TotalAmountRemaining { get; set; }

        public decimal? TotalAmountDue { get; set; }

        public DateTime? TransactionDate { get; set; }

        public DateTime? DueDate { get; set; }
    }

    /// <summary>
    /// The member's invoices with the validation status of their membership.
    /// </summary>
    public class PfxInvoiceDetails
    {
        public List<PfxInvoice> Invoices { get; set; }

        public PfxValidationStatus ValidationStatus { get; set; }
    }

    /// <summary>
    /// What the member owes on invoices left open.
    /// </summary>
    public class PfxOverduePayments
    {
        public decimal? OverallTotal { get; set; }

        public decimal? OverdueAmount { get; set; }

        public bool? PendingDraft { get; set; }
    }

    /// <summary>
    /// The fees the member's plan bills and when, as display texts.
    /// </summary>
    public class PfxPaymentSchedule
    {
        public string MonthlyFrequencyPayment { get; set; }

        public string MonthlyFrequencyPaymentDate { get; set; }

        public string AnnualFrequencyPayment { get; set; }

        public string AnnualFrequencyPaymentDate { get; set; }
    }
}
