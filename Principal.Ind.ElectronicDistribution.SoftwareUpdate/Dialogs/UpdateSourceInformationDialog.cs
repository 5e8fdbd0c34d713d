using System.Windows.Forms;

namespace Principal.Ind.ElectronicDistribution.SoftwareUpdate.Dialogs
{
    /// <summary>
    /// Shows the state of the core, patch and rate sources; the control panel fills in each
    /// colour and status text.
    /// </summary>
    public partial class UpdateSourceInformationDialog : Form
    {
        public UpdateSourceInformationDialog()
        {
            InitializeComponent();
        }
    }
}
