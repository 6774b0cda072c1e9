/*
 * Debug view model whose write-only Address and Port properties store each new value in the cache
 * under ProxyHelper's keys and keep a local copy.
 */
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
    /// The registered cache, which the constructor hands to _cacheService for the setters.
    /// </summary>
    private ICacheService CacheService => LORVINOR.Core.ServiceLocator.GetService<ICacheService>();

    /// <summary>
    /// Resolves the cache once, at construction, so both setters reuse that instance.
    /// </summary>
    public ProxyDebugViewModel() => _cacheService = CacheService;

    public string Address
    {
        set
        {
            _cacheService.SetData(ProxyHelper.AddressKey, value, DateTime.MaxValue);
            _address = value;
            OnPropertyChanged(nameof(Address));
        }
    }

    public int? Port
    {
        set
        {
            // A null port is passed to the cache as is.
            _cacheService.SetData(ProxyHelper.PortKey, value, DateTime.MaxValue);
            _port = value;
            OnPropertyChanged(nameof(Port));
        }
    }
}
