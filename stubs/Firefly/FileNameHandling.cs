// Stand-in for the Firefly library's FileNameHandling, written from the callers in src/.
using System.IO;

namespace Firefly
{
    public static class FileNameHandling
    {
        /// <summary>The folder part of a path; empty for a bare file name.</summary>
        public static string GetFileDirectory(string path)
        {
            return Path.GetDirectoryName(path);
        }

        /// <summary>The file name without its folder and extension.</summary>
        public static string GetMainFileName(string path)
        {
            return Path.GetFileNameWithoutExtension(path);
        }

        public static string GetPath(string folder, string name)
        {
            return Path.Combine(folder, name);
        }
    }
}
