/*
 * Queries client deprecation per OS, and builds a new V7 client over the shared API client on
 * every read.
 */
namespace LORVINOR.Core
{
    public partial class PFX
    {
        public Task<PFXResponse<ClientDeprecation>> GetClientDeprecation(OsType os) =>
            _api.GetAsync<ClientDeprecation>($"client-deprecation?os={os}");
    }
}

namespace LORVINOR.Core
{
    public partial class PFX
    {
        public PFXV7Client V7Client => new(_api);
    }
}
