/*
 * A read-only column that shows each entry's full path as its cell text.
 */
using System.IO;

namespace ZalbeNix.Common.Controls.FileList
{
    public class PathColumn : AFileListColumn
    {
        public PathColumn()
        {
            ReadOnly = true;
            HeaderText = "パス";
        }

        public override string ToString(FileInfo file)
        {
            return file.FullName;
        }
    }
}
