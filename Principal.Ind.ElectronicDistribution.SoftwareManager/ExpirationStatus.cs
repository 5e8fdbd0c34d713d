namespace Principal.Ind.ElectronicDistribution.SoftwareManager
{
  /// <summary>
  /// Enumeration of softwaremanager license expire status.
  /// </summary>
  public enum ExpirationStatus
  {
    /// <summary>
    /// Zero is the default, so an unset status reads as not expired.
    /// </summary>
    NOT_EXPIRED = 0,
    EXPIRED = 1,                              
    OUT_OF_GRACE = 2,
  }
}
