using Principal.Ind.ElectronicDistribution.SoftwareManager;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager
{

    /// <summary>
    /// Holds result information for the installation of software.
    /// </summary>
    public class InstallResult
    {
        private InstallResultAction action;
        private System.Exception exception;

        /// <summary>
        /// Initializes a new instance of the <see cref="InstallResult"/> class.
        /// </summary>
        public InstallResult()
        {
            // A new result starts as NOT_PROCESSED, so Processed stays false until Action is set
            // to something else.
            Action = InstallResultAction.NOT_PROCESSED;
        }

        /// <summary>
        ///  Initializes a new instance of the <see cref="InstallResult"/> class.
        /// </summary>
        /// <param name="action"></param>
        public InstallResult(InstallResultAction action)
        {
            Action = action;
        }

        /// <summary>
        ///  Initializes a new instance of the <see cref="InstallResult"/> class.
        /// </summary>
        /// <param name="action"></param>
        /// <param name="ex"></param>
        public InstallResult(InstallResultAction action, System.Exception ex)
        {
            Action = action;
            // ex may be null, and then the result still counts as Successful.
            Exception = ex;
        }


        /// <summary>
        /// Determines whether the action was processed or not.
        /// </summary>
        /// <value>
        ///   <c>true</c> if processed; otherwise, <c>false</c>.
        /// </value>
        public bool Processed
        {
            // Processed looks only at Action and is separate from Successful, so an unprocessed
            // result with no exception reports both not processed and successful.
            get { return Action != InstallResultAction.NOT_PROCESSED; }
        }

        /// <summary>
        /// Determines whether the action was successful or not.
        /// </summary>
        /// <value>
        ///   <c>true</c> if successful; otherwise, <c>false</c>.
        /// </value>
        public bool Successful
        {
            // Success depends only on whether an exception was recorded, not on Action. Any result
            // built without an exception is successful.
            get { return Exception == null; }
        }

        /// <summary>
        /// Gets or sets the action.
        /// </summary>
        /// <value>
        /// The action.
        /// </value>
        public InstallResultAction Action
        {
            get { return this.action; }
            set { this.action = value; }
        }

        /// <summary>
        /// Gets or sets the exception.
        /// </summary>
        /// <value>
        /// The exception.
        /// </value>
        public System.Exception Exception
        {
            get { return this.exception; }
            set { this.exception = value; }
        }
    }
}
