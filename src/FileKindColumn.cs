/*
 * A narrow, unlabelled, read-only column whose cell text is the entry's full path, or a fixed
 * marker for anything else.
 */
using ZalbeNix.Common.Utils;
using System.IO;
using System.Windows.Forms;

namespace ZalbeNix.Common.Controls.FileList
{
    public class FileKindColumn : AFileListColumn
    {
        public const string KIND_DIR = "*DIR*";

        public FileKindColumn()
        {
            ReadOnly = true;
            HeaderText = "";
            Width = 22;
        }

        public override string ToString(FileInfo file)
        {
            // Any entry for which IsFile yields null gets the KIND_DIR marker instead of a path.
            if (IsFile(file) != null)
                return file.FullName;
            return KIND_DIR;
        }
    }
}
