/*
 * Declares asynchronous text writing, which can append, plus path normalising and resolving.
 */
using System.Threading.Tasks;

namespace EvraDor.DI
{
    /// <summary>
    /// Writes text files.
    /// </summary>
    public interface IFileManager
    {
        Task WriteTextToFileAsync(string text, string path, bool append = false);
        string NormalizePath(string path);
        string ResolvePath(string path);
    }
}
