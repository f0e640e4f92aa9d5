using System.Windows.Forms;

namespace ZalbeNix.Common.Utils
{
    public static class __
    {
        /// <summary>
        /// Modal: returns only after the user closes the box.
        /// </summary>
        public static void ShowErrorMsgBox(string message)
        {
            MessageBox.Show(message, "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
    }
}
