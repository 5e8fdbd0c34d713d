using System.Windows.Forms;

namespace Principal.Ind.ElectronicDistribution.SoftwareUpdate.Dialogs
{
    /// <summary>
    /// Reports an error: the caller writes what failed into GeneralErrorLabel and the details
    /// into DetailErrorTextBox.
    /// </summary>
    public partial class ExceptionDialog : Form
    {
        public ExceptionDialog()
        {
            InitializeComponent();
        }
    }
}
