using System.Reflection;
using System.Windows.Forms;

namespace Calnorel.Egaiska.Client.Forms
{
    /// <summary>
    /// Product, version and copyright, as the assembly states them.
    /// </summary>
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();
            var assembly = Assembly.GetExecutingAssembly();
            labelProduct.Text = assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product ?? "ЕГАИСКА";
            // The version comes from the assembly name, not from the file version.
            labelVersion.Text = "Версия " + assembly.GetName().Version;
            labelCopyright.Text = assembly.GetCustomAttribute<AssemblyCopyrightAttribute>()?.Copyright;
            textBoxDescription.Text = assembly.GetCustomAttribute<AssemblyDescriptionAttribute>()?.Description;
        }
    }
}
