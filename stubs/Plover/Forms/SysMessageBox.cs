// Replaces, for this program only, the framework's message boxes
// (ZENROVIA.Plover.Forms.MessageBox.SysMessageBox) with System.Windows.Forms.MessageBox.
using System.Windows.Forms;

namespace ZENROVIA.Plover.Forms.MessageBox
{
    public static class SysMessageBox
    {
        private const string Caption = "提示";

        public static void ShowInformation(string text)
        {
            System.Windows.Forms.MessageBox.Show(text, Caption, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public static void ShowError(string text)
        {
            System.Windows.Forms.MessageBox.Show(text, "错误", MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        /// <summary>Asks a yes/no question; returns DialogResult.Yes or DialogResult.No.</summary>
        public static DialogResult ShowQuestion(string text)
        {
            return System.Windows.Forms.MessageBox.Show(text, Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
        }
    }
}
