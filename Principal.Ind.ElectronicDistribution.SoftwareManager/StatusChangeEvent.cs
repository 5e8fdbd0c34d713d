/*
 * Pairs an application-level status text with a detail status text; constructors that omit a part
 * set it to an empty string rather than null.
 */
namespace Principal.Ind.ElectronicDistribution.SoftwareManager
{
    public class StatusChangeEvent
    {
        /// <summary>
        /// These are public fields, so either can be reassigned after construction.
        /// </summary>
        public string ApplicationStatus;
        public string DetailStatus;

        public StatusChangeEvent()
        {
            ApplicationStatus = string.Empty;
            DetailStatus = string.Empty;
        }


        public StatusChangeEvent(string appStatus)
        {
            ApplicationStatus = appStatus;
            DetailStatus = string.Empty;
        }

        public StatusChangeEvent(string appStatus, string detailStatus)
        {
            ApplicationStatus = appStatus;
            DetailStatus = detailStatus;
        }

    }
}
