// Replaces, for this program only, the personal file space (ZENROVIA.Audit.Utils.Common.PersonSpace):
// items are kept as UTF-8 text files, one per item, in a folder on this machine, and
// FrmPersonalSpaceOpenOrSave is a plain dialog to save an item there or open one from there.
using System;
using System.Configuration;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace ZENROVIA.Audit.Utils.Common.PersonSpace
{
    public enum SpaceElementsType { DataCompare }

    public class PersonFile
    {
        public SpaceElementsType FileType { get; set; }
        /// <summary>Name of the item, without the folder or the extension.</summary>
        public string Name { get; set; }
        public string Content { get; set; }
    }

    public static class Space
    {
        /// <summary>
        /// The folder from appSettings "PersonSpace.Folder" (default "PersonSpace"); a relative path is
        /// taken under the program folder. Created if missing.
        /// </summary>
        public static string RootFolder
        {
            get
            {
                string folder = ConfigurationManager.AppSettings["PersonSpace.Folder"];
                if (string.IsNullOrWhiteSpace(folder)) folder = "PersonSpace";
                folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder.Trim());
                Directory.CreateDirectory(folder);
                return Path.GetFullPath(folder);
            }
        }

        internal static string Extension(SpaceElementsType type)
        {
            return type == SpaceElementsType.DataCompare ? ".dcc" : "." + type.ToString().ToLowerInvariant();
        }
    }

    /// <summary>
    /// Save mode (IsSave): OK writes SelectedFile.Content under the typed name. Open mode: OK reads
    /// the chosen file into a new SelectedFile.
    /// </summary>
    public class FrmPersonalSpaceOpenOrSave : Form
    {
        private readonly SpaceElementsType type;
        private readonly string[] ids;
        private readonly ListBox lstFiles = new ListBox();
        private readonly TextBox txtName = new TextBox();
        private readonly Button btnOK = new Button();
        private readonly Button btnCancel = new Button();

        public FrmPersonalSpaceOpenOrSave(SpaceElementsType type) : this(type, null) { }

        public FrmPersonalSpaceOpenOrSave(SpaceElementsType type, string[] ids)
        {
            this.type = type;
            this.ids = ids ?? new string[0];

            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            ClientSize = new Size(400, 300);

            lstFiles.Name = "lstFiles";
            lstFiles.SetBounds(12, 12, 376, 210);
            lstFiles.IntegralHeight = false;
            lstFiles.SelectedIndexChanged += (s, e) =>
            {
                if (lstFiles.SelectedItem != null) txtName.Text = (string)lstFiles.SelectedItem;
            };

            var lblName = new Label { Text = "名称：", AutoSize = true, Location = new Point(12, 235) };
            txtName.Name = "txtName";
            txtName.SetBounds(60, 232, 328, 21);

            btnOK.Name = "btnOK";
            btnOK.Text = "确定";
            btnOK.SetBounds(232, 265, 75, 25);
            btnOK.Click += BtnOK_Click;

            btnCancel.Name = "btnCancel";
            btnCancel.Text = "取消";
            btnCancel.SetBounds(313, 265, 75, 25);
            btnCancel.DialogResult = DialogResult.Cancel;

            Controls.AddRange(new Control[] { lstFiles, lblName, txtName, btnOK, btnCancel });
            AcceptButton = btnOK;
            CancelButton = btnCancel;
        }

        /// <summary>The folder the items are kept in; Space.RootFolder when not set.</summary>
        public string Folder { get; set; }
        public PersonFile SelectedFile { get; set; }
        public bool IsSave { get; set; }

        private string FolderOrRoot
        {
            get { return string.IsNullOrEmpty(Folder) ? Space.RootFolder : Folder; }
        }

        protected override void OnLoad(EventArgs e)
        {
            Text = IsSave ? "保存到个人空间" : "从个人空间打开";
            btnOK.Text = IsSave ? "保存" : "打开";
            string ext = Space.Extension(type);
            string folder = FolderOrRoot;
            lstFiles.Items.Clear();
            if (Directory.Exists(folder))
            {
                foreach (string f in Directory.GetFiles(folder, "*" + ext)
                    .Where(f => string.Equals(Path.GetExtension(f), ext, StringComparison.OrdinalIgnoreCase))
                    .Select(Path.GetFileNameWithoutExtension)
                    .OrderBy(n => n, StringComparer.CurrentCulture))
                    lstFiles.Items.Add(f);
            }
            txtName.Text = IsSave ? string.Join("-", ids.Where(i => !string.IsNullOrWhiteSpace(i)).Select(i => i.Trim())) : string.Empty;
            base.OnLoad(e);
        }

        private void BtnOK_Click(object sender, EventArgs e)
        {
            string name = txtName.Text.Trim();
            if (name.Length == 0)
            {
                System.Windows.Forms.MessageBox.Show(this, IsSave ? "请输入名称。" : "请选择要打开的文件。", Text);
                return;
            }
            if (name.IndexOfAny(Path.GetInvalidFileNameChars()) >= 0)
            {
                System.Windows.Forms.MessageBox.Show(this, "名称中含有不能用于文件名的字符。", Text);
                return;
            }
            string path = Path.Combine(FolderOrRoot, name + Space.Extension(type));
            try
            {
                if (IsSave)
                {
                    if (SelectedFile == null) SelectedFile = new PersonFile { FileType = type };
                    Directory.CreateDirectory(FolderOrRoot);
                    File.WriteAllText(path, SelectedFile.Content ?? string.Empty, new UTF8Encoding(false));
                    SelectedFile.Name = name;
                }
                else
                {
                    if (!File.Exists(path))
                    {
                        System.Windows.Forms.MessageBox.Show(this, "文件“" + name + "”不存在。", Text);
                        return;
                    }
                    SelectedFile = new PersonFile { FileType = type, Name = name, Content = File.ReadAllText(path, Encoding.UTF8) };
                }
            }
            catch (Exception ex) when (ex is IOException || ex is UnauthorizedAccessException)
            {
                System.Windows.Forms.MessageBox.Show(this, ex.Message, Text);
                return;
            }
            DialogResult = DialogResult.OK;
        }
    }
}
