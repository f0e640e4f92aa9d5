/*
 * A read-only, right-aligned, sortable column that shows file sizes as text, blank for non-files,
 * and sorts by converting that text back to byte counts.
 */
using System.IO;
using System.Windows.Forms;
using ZalbeNix.Common.Utils;

namespace ZalbeNix.Common.Controls.FileList
{
    public class FileSizeColumn : AFileListColumn
    {
        public FileSizeColumn()
        {
            ReadOnly = true;
            HeaderText = "サイズ";
            DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            SortMode = DataGridViewColumnSortMode.Automatic;
        }

        public override string ToString(FileInfo file)
        {
            if (IsFile(file) != null)
                return StringUtils.GetStringByteSize(file.Length);
            return "";
        }

        /// <summary>
        /// 文字列大小も専用に変換して比較する
        /// </summary>
        public override int SortCompare(string sValue1, string sValue2)
        {
            long i64_1 = StringUtils.GetLongByteSize(sValue1);
            long i64_2 = StringUtils.GetLongByteSize(sValue2);
            // Blank cells are forced to -1 so they sort below any size that converts to zero or
            // more, whatever GetLongByteSize returned for them.
            if (string.IsNullOrEmpty(sValue1))
                i64_1 = -1;
            if (string.IsNullOrEmpty(sValue2))
                i64_2 = -1;
            return i64_1.CompareTo(i64_2);
        }
    }
}
