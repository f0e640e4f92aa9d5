using ZalbeNix.Common.Utils;
using System;
using System.IO;
using System.Windows.Forms;

namespace ZalbeNix.Common.Controls.FileList
{
    public class FileExtensionColumn : AFileListColumn
    {
        public FileExtensionColumn()
        {
            ReadOnly = false;
            HeaderText = "拡張子";
        }

        public override string ToString(FileInfo file)
        {
            return IsFile(file)?.Extension;
        }


        /// <summary>
        /// Only files can change extension; directories come back unchanged.
        /// </summary>
        public override FileInfo ValueChanged(FileInfo orgFile, string newValue)
        {
            if (!FileUtils.IsFile(orgFile.FullName))
                return orgFile;

            // The leading dot is stripped from both sides, so ".txt" and "txt" count as the same extension.
            // For example "a.tar.gz" gives "gz" against an input of ".gz", so nothing is moved; inner dots stay.
            string orgExt = Path.GetExtension(orgFile.FullName).Replace(".", "");
            string newExt = newValue.TrimStart('.');


            if (orgExt.Equals(newExt))
                return orgFile;

            string dirName = orgFile.DirectoryName;
            string fileNameNE = Path.GetFileNameWithoutExtension(orgFile.Name);

            // The name keeps everything before the last dot: "a.tar.gz" with "zip" becomes
            // "a.tar.zip". An empty value drops the extension with its dot.
            string newFilePath = FileUtils.AppendPath(dirName, fileNameNE + (newExt.Length > 0 ? "." + newExt : ""));
            try
            {
                if (FileUtils.IsFile(orgFile.FullName))
                    File.Move(orgFile.FullName, newFilePath);
                else
                    Directory.Move(orgFile.FullName, newFilePath);
            }
            catch (Exception ex)
            {
                __.ShowErrorMsgBox(ex.Message);
                return orgFile;
            }
            return new FileInfo(newFilePath);
        }
    }
}
