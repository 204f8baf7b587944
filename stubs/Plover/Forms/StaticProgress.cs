// Replaces, for this program only, the framework's "please wait" window
// (ZENROVIA.Plover.Forms.Progress.StaticProgress): a small topmost borderless window with a
// text, shown without blocking and closed by Hide.
using System.Drawing;
using System.Windows.Forms;

namespace ZENROVIA.Plover.Forms.Progress
{
    public static class StaticProgress
    {
        private const string DefaultText = "正在处理......";
        private static Form window;
        private static Label label;

        public static void Show()
        {
            Show(DefaultText);
        }

        public static void Show(string text)
        {
            if (window == null || window.IsDisposed)
            {
                window = new Form
                {
                    FormBorderStyle = FormBorderStyle.None,
                    StartPosition = FormStartPosition.CenterScreen,
                    ShowInTaskbar = false,
                    TopMost = true,
                    ClientSize = new Size(280, 60),
                    BackColor = Color.White,
                };
                label = new Label
                {
                    Dock = DockStyle.Fill,
                    TextAlign = ContentAlignment.MiddleCenter,
                    BorderStyle = BorderStyle.FixedSingle,
                };
                window.Controls.Add(label);
            }
            label.Text = string.IsNullOrEmpty(text) ? DefaultText : text;
            if (!window.Visible) window.Show();
            window.Refresh();
        }

        public static void Hide()
        {
            if (window == null) return;
            if (!window.IsDisposed) window.Close();
            window.Dispose();
            window = null;
            label = null;
        }
    }
}
