using Newtonsoft.Json;
using PF.Models.DTO.PFX.CdeService;

namespace BradeNor.PXS
{
    /// <summary>
    /// The club software's payment web page: the JavaScript commands it runs once it has loaded.
    /// </summary>
    public static class PXSPage
    {
        static readonly Queue<string> PendingCommands = new();

        /// <summary>
        /// Queues a command for the page to run.
        /// </summary>
        public static void EnqueueAsyncJSCommand(string command)
        {
            lock (PendingCommands)
                PendingCommands.Enqueue(command);
        }

        /// <summary>
        /// The command that hands the popup's commands to the page's script.
        /// </summary>
        public static string GetJsCommand(DynamicPopupCommands commands) =>
            $"window.dynamicPopupCommands({JsonConvert.SerializeObject(commands)});";
    }

    /// <summary>
    /// What the payment page's popup is asked to do.
    /// </summary>
    public class DynamicPopupCommands
    {
        public bool ScrollToBanksSection { get; set; }
    }

    /// <summary>
    /// The club software's payment service.
    /// </summary>
    public static class PFXService
    {
        public static IPFXPaymentService Instance { get; set; }
    }

    public interface IPFXPaymentService
    {
        Task<PFXPaymentResponse<PFXPaymentMethods>> GetPaymentMethods();

        Task<PFXPaymentResponse<bool>> VerifyBankById(string bankId);

        void SendZNLogMenu(Dictionary<string, string> properties);
    }

    /// <summary>
    /// The payment service's answer: its status code, its data, and its error when it has one.
    /// </summary>
    public class PFXPaymentResponse<T>
    {
        public int StatusCode { get; set; }

        public T Data { get; set; }

        public string HasBankError { get; set; }

        public PFXPaymentError ErrorResponse { get; set; }
    }

    public class PFXPaymentError
    {
        public string Code { get; set; }
    }

    public class PFXPaymentMethods
    {
        public List<PaymentMethod> PaymentMethods { get; set; } = [];
    }
}
