using System.IO;
using System.Threading.Tasks;
using LORVINOR.Core;

namespace BradeNor
{
    /// <summary>
    /// Shares a stream under the given name; the file type picks how it is offered.
    /// </summary>
    public interface IShareService
    {
        Task Share(Stream content, string name, ShareFileType fileType);
    }
}
