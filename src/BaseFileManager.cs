/*
 * Writes text to files one writer per file at a time. The path is normalized and made absolute,
 * then used in the AsyncAwaiter key, so concurrent calls for one file run one after another on
 * CoreDI.TaskManager.
 */
using EvraDor.DI;
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading.Tasks;

namespace EvraDor
{
    public class BaseFileManager : IFileManager
    {

        public async Task WriteTextToFileAsync(string text, string path, bool append = false)
        {
            path = NormalizePath(path);
            path = ResolvePath(path);

            await AsyncAwaiter.AwaitAsync("BaseFileManager" + path, async () =>
            {
                await CoreDI.TaskManager.Run(() =>
                {
                    // FileMode.Create truncates an existing file, while Append adds to its end.
                    using (TextWriter file = new StreamWriter(new FileStream(path, append ? FileMode.Append : FileMode.Create)))
                        file.Write(text);
                });
            });
        }
        /// <summary>
        /// On Windows "a/b.txt" becomes "a\b.txt", so both spellings share one lock key.
        /// </summary>
        public string NormalizePath(string path)
        {
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                return path?.Replace('/', '\\').Trim();
            return path?.Replace('\\', '/').Trim();
        }

        public string ResolvePath(string path)
        {
            return Path.GetFullPath(path);
        }
    }
}
