/*
 * Contract with one member that takes a file name, a content type and a MemoryStream.
 */
using System.IO;

namespace PelleNix.Core.Interfaces
{
    public interface ISaveFileExcelService
    {
        void SaveAndView(string filename, string contentType, MemoryStream stream);
    }
}
