using System.IO;

namespace ZalbeNix.Common.Utils
{
    public static class FileUtils
    {
        /// <summary>
        /// False for folders and missing paths, since File.Exists checks files only.
        /// </summary>
        public static bool IsFile(string path)
        {
            return File.Exists(path);
        }

        public static string AppendPath(string dir, string name)
        {
            return Path.Combine(dir, name);
        }
    }
}
