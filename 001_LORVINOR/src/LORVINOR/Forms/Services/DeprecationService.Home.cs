using LORVINOR.Core.Interfaces;

namespace LORVINOR.Forms.Services
{
    public partial class DeprecationService : IDeprecationService
    {
        public event EventHandler DataFetchCompleted;
    }
}
