using Microsoft.VisualBasic.ApplicationServices;

namespace Principal.Ind.ElectronicDistribution.SoftwareUpdate
{
    /// <summary>
    /// Runs the control panel as a single-instance application: a second start hands its
    /// command line to the first instance, which comes to the front, and then ends.
    /// </summary>
    public class SoftwareUpdateSingleInstance : WindowsFormsApplicationBase
    {
        public SoftwareUpdateSingleInstance()
        {
            IsSingleInstance = true;
        }

        /// <summary>
        /// The control panel is the main form; closing it ends the application.
        /// </summary>
        protected override void OnCreateMainForm()
        {
            MainForm = new ControlPanelForm();
        }
    }
}
