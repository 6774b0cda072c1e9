namespace LORVINOR.Forms.DX.OutstandingBalance
{
    public partial class DXOutstandingPaymentPage
    {
        public DXOutstandingPaymentPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs the action on the page's view model, when it has one.
        /// </summary>
        void InitViewModel(Action<DXOutstandingPaymentViewModel> init)
        {
            if (BindingContext is DXOutstandingPaymentViewModel viewModel)
                init(viewModel);
        }
    }
}
