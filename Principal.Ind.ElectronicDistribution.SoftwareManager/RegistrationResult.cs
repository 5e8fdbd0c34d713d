namespace Principal.Ind.ElectronicDistribution.SoftwareManager
{
    /// <summary>
    /// The answer of the registration service to a lookup or a change of e-mail address.
    /// </summary>
    public class RegistrationResult
    {
        /// <summary>
        /// Whether the address is registered (Get) or the registration was moved (Update).
        /// </summary>
        public bool Success { get; set; }

        /// <summary>
        /// The keycode of the registration on success, else the reason of the failure.
        /// </summary>
        public string Message { get; set; }

        /// <summary>
        /// The disability id of the registration.
        /// </summary>
        public string DisabilityId { get; set; }

        /// <summary>
        /// When the address was last verified, as a date (yyyy-MM-dd).
        /// </summary>
        public string LastVerifiedDate { get; set; }
    }
}
