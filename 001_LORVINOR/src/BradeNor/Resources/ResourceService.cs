using System.Resources;

namespace BradeNor.Resources
{
    /// <summary>
    /// Shared localized-text lookup behind IResourceService; its members come from partial
    /// definitions.
    /// </summary>
    public partial class ResourceService : IResourceService
    {
    }
}
