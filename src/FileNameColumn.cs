/*
 * An editable column that shows an entry's name and renames the file or directory on disk when the
 * cell text changes, returning a FileInfo for the new path.
 */
using ZalbeNix.Common.Utils;
using System;
using System.IO;
using System.Windows.Forms;

namespace ZalbeNix.Common.Controls.FileList
{
    public class FileNameColumn : AFileListColumn
    {
        public FileNameColumn()
        {
            ReadOnly = false;
            HeaderText = "ファイル名";
        }

        public override string ToString(FileInfo file)
        {
            return file.Name;
        }

        public override FileInfo ValueChanged(FileInfo orgFile, string newValue)
        {
            string orgFilePath = orgFile.FullName;
            string newFilePath = FileUtils.AppendPath(orgFile.DirectoryName, newValue);

            // An unchanged name returns the same object with no disk access; the comparison is
            // ordinal, so a case-only change still moves the entry.
            if (orgFile.Name.Equals(newValue))
                return orgFile;

            try
            {
                if (FileUtils.IsFile(orgFilePath))
                    File.Move(orgFilePath, newFilePath);
                else
                    Directory.Move(orgFilePath, newFilePath);
            }
            catch (Exception ex)
            {
                // On failure the original FileInfo is returned, so the row keeps the old path.
                __.ShowErrorMsgBox(ex.Message);
                return orgFile;
            }
            return new FileInfo(newFilePath);
        }
    }
}
