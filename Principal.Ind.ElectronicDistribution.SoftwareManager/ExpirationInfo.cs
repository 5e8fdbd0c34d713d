using System;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager
{
    /// <summary>
    /// The expiry of an installed software and of its rates.
    /// </summary>
    public class ExpirationInfo
    {
        public ExpirationStatus SoftwareStatus;
        public DateTime ExpirationDate;
        public int GraceDays;
        public bool RateEnabled;
        public ExpirationStatus RateStatus;
        public DateTime RateExpirationDate;
        public int RateGraceDays;

        /// <summary>
        /// The worse of the software status and, where rates are enabled, the rate status.
        /// </summary>
        public ExpirationStatus GetStatus()
        {
            if (RateEnabled && RateStatus > SoftwareStatus)
            {
                return RateStatus;
            }
            return SoftwareStatus;
        }
    }

    /// <summary>
    /// What the launch of a product needs: its expiry, whether it has an update, and how to start it.
    /// </summary>
    public class LaunchInfo
    {
        public string Name;
        public ExpirationInfo Expiration;
        public bool UpdateAvailable;
        public string ProcessLine;
        public string CommandLine;
        public string Parameters;
        public string WorkingDirectory;
    }
}
