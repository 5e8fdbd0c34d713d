/*
 * Event data carrying one software item's id and its new selected state, both fixed at
 * construction and read-only.
 */
namespace Principal.Ind.ElectronicDistribution.SoftwareManager
{
    public class SelectionChangeEventArgs : System.EventArgs
    {
        private string softwareId;
        private bool selected;

        public string SoftwareId
        {
            get { return this.softwareId; }
        }

        public bool Selected
        {
            get { return this.selected; }
        }

        /// <summary>
        /// Kept private so every instance is built with both an id and a selected state.
        /// </summary>
        private SelectionChangeEventArgs()
        {
            
        }

        public SelectionChangeEventArgs(string softwareId, bool selected)
        {
            this.softwareId = softwareId;
            this.selected = selected;
        }
    }
}
