using System;
using System.IO;

namespace Reader5
{
    internal static class ApplicationDataAndAccesInSystem
    {
        /// <summary>Makes a file the program wrote (log, copied template) writable: clears read-only and similar flags.</summary>
        internal static void SetFileAttributes(string path)
        {
            try
            {
                if (File.Exists(path))
                    File.SetAttributes(path, FileAttributes.Normal);
            }
            catch (Exception) { }
        }
    }
}
