using ZalbeNix.Common.Utils;
using System;
using System.IO;
using System.Windows.Forms;

namespace ZalbeNix.Common.Controls.FileList
{
    public class FileUpdateDateColumn : AFileListColumn
    {
        public FileUpdateDateColumn()
        {
            ReadOnly = false;
            HeaderText = "更新日時";
        }

        public override string ToString(FileInfo file)
        {
            // Shows date and minutes only, so seconds are hidden even when set.
            return file.LastWriteTime.ToShortDateString() + " " + file.LastWriteTime.ToString("HH:mm");
        }

        /// <summary>
        /// Text that DateTime.TryParse rejects is ignored silently with no message. The same
        /// FileInfo is returned, refreshed after a change so that it shows the new time.
        /// </summary>
        public override FileInfo ValueChanged(FileInfo orgFile, string newValue)
        {
            if (DateTime.TryParse(newValue, out DateTime date))
            {
                try
                {
                    if (FileUtils.IsFile(orgFile.FullName))
                        File.SetLastWriteTime(orgFile.FullName, date);
                    else
                        Directory.SetLastWriteTime(orgFile.FullName, date);
                    orgFile.Refresh();
                }
                catch (Exception ex)
                {
                    __.ShowErrorMsgBox(ex.Message);
                    return orgFile;
                }
            }
            return orgFile;
        }
    }
}
