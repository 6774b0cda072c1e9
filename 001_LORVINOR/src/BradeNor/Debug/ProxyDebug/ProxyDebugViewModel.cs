using LORVINOR.Core.Interfaces.Cache;
using LORVINOR.Forms;
using LORVINOR.Utilities;

namespace BradeNor.Debug.ProxyDebug;

public class ProxyDebugViewModel : ViewModelBase
{
    private readonly ICacheService _cacheService;
    private string _address;
    private int? _port;

    /// <summary>
    /// Unused alternative lookup; the setters write through the injected _cacheService.
    /// </summary>
    private ICacheService CacheService => ServiceLocator.Current.GetService<ICacheService>();

    public string Address
    {
        set
        {
            // Not awaited and given a DateTime.MaxValue expiry, so the proxy value never expires
            // and write errors go unseen.
            _cacheService.SetData(ProxyHelper.AddressKey, value, DateTime.MaxValue);
            _address = value;
            OnPropertyChanged(nameof(Address));
        }
    }

    public int? Port
    {
        set
        {
            _cacheService.SetData(ProxyHelper.PortKey, value, DateTime.MaxValue);
            _port = value;
            OnPropertyChanged(nameof(Port));
        }
    }
}
