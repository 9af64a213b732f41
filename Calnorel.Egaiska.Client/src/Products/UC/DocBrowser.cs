using System;
using System.IO;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Products.UC
{
    /// <summary>
    /// Shows which document was generated last and opens it in the program the system uses for it.
    /// </summary>
    public partial class DocBrowser : UserControl
    {
        private string _path;

        public DocBrowser()
        {
            InitializeComponent();
        }

        /// <summary>
        /// May be called from a worker thread.
        /// </summary>
        public void LoadDocument(string path)
        {
            if (InvokeRequired)
            {
                BeginInvoke((Action)(() => LoadDocument(path)));
                return;
            }
            _path = path;
            var exists = File.Exists(path);
            labelDocument.Text = exists ? $"Документ: {path}, создан {File.GetLastWriteTime(path):dd.MM.yyyy HH:mm}" : $"Документ {path} не найден";
            openButton.Enabled = exists;
        }

        private void openButton_Click(object sender, EventArgs e)
        {
            Utils.Browser.Open(_path);
        }
    }
}
