using System.Reflection;
using System.Windows.Forms;

namespace SmartShot
{
    /// <summary>
    /// Shows the product name, version and description from the assembly's attributes.
    /// </summary>
    public partial class AboutBox : Form
    {
        public AboutBox()
        {
            InitializeComponent();

            var assembly = Assembly.GetExecutingAssembly();
            labelProductName.Text = assembly.GetCustomAttribute<AssemblyProductAttribute>().Product;
            labelVersion.Text = "Version " + assembly.GetName().Version;
            labelDescription.Text = assembly.GetCustomAttribute<AssemblyDescriptionAttribute>().Description;
        }
    }
}
