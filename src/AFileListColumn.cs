using ZalbeNix.Common.Utils;
using System.IO;
using System.Windows.Forms;

namespace ZalbeNix.Common.Controls.FileList
{
    public abstract class AFileListColumn : DataGridViewTextBoxColumn
    {
        public abstract string ToString(FileInfo file);

        /// <summary>
        /// Returns the entry to keep in the row; read-only columns change nothing.
        /// </summary>
        public virtual FileInfo ValueChanged(FileInfo orgFile, string newValue)
        {
            return orgFile;
        }

        public virtual int SortCompare(string sValue1, string sValue2)
        {
            return string.Compare(sValue1, sValue2);
        }

        /// <summary>
        /// The entry itself when it names an existing file, null for a directory.
        /// </summary>
        protected FileInfo IsFile(FileInfo file)
        {
            if (FileUtils.IsFile(file.FullName))
                return file;
            return null;
        }
    }
}
