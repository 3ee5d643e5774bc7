/*
 * Settings dialog that only shows a fixed label; no settings logic.
 */
using System.Windows.Forms;

namespace ExcelFormat
{
    public partial class frmSettings : Form
    {
        public frmSettings()
        {
            InitializeComponent();
        }
    }
}
