using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using System.Linq;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Utility;
using Microsoft.Win32;
using Configuration = System.Configuration.Configuration;

namespace Principal.Ind.ElectronicDistribution.SoftwareManager
{
    /// <summary>
    /// Holds settings, default and user configured, for the installation of
    /// software.
    /// </summary>
    public class Settings
    {
        /// <summary>
        /// Loaded once and cached for the life of the process, and every getter and setter goes
        /// through this one instance.
        /// </summary>
        private static System.Configuration.Configuration _config;

        private static Configuration Config
        {
            get
            {
                // ConfigurationUserLevel.None opens the executable's own configuration file, not a
                // per-user file.
                return _config ?? (_config = ConfigurationManager.OpenExeConfiguration(ConfigurationUserLevel.None));
            }
        }

        /// <summary>
        /// Saves this instance.
        /// </summary>
        public static void Save()
        {
            // Save rebuilds the external appSettings file from scratch so that it holds only user
            // values that differ from their defaults.
            List<string> lines = new List<string>();
            lines.Add("<appSettings>");

            foreach (string key in Config.AppSettings.Settings.AllKeys)
            {
                // Only keys that have a "Default"-prefixed twin are considered. For example,
                // DefaultProxyAddress leads to ProxyAddress, and a user key with no Default twin
                // is never written.
                if (key.StartsWith("Default"))
                {
                    string keyWithoutDefault = key.Substring("Default".Length);

                    string value = GetSetting(keyWithoutDefault);

                    // Empty values and values equal to the default are left out. If ProxyAddress
                    // equals DefaultProxyAddress, it is dropped, so a later change to the default
                    // still takes effect.
                    if ((!string.IsNullOrEmpty(value)) && (value != GetSetting(key)))
                    {
                        // Escaping keeps characters such as &, < and quotes in the value from
                        // breaking the XML.
                        lines.Add("<add key=\"" + keyWithoutDefault + "\" value=\"" + System.Security.SecurityElement.Escape(value) + "\"/>");
                        // The disability id is also copied to the local machine registry. Any
                        // failure there is ignored, so the file is still written.
                        if (key == "DefaultDisabilityId")
                        {
                            try
                            {
                                if (!string.IsNullOrEmpty(value))
                                    RegistryUtils.SetLocalMachineValue("SOFTWARE\\Principal\\Individual\\Setup", 
                                        "DIISProfileId", value);
                            }
                            catch (Exception)
                            {
                                //ignore errors writing registry value for this field
                            }
                        }
                    }
                }
            }

            lines.Add("</appSettings>");

            // _config has been set by the use of Config in the loop above. The whole file named by
            // the appSettings file attribute, resolved against the APP_PATH session value, is
            // overwritten.
            File.WriteAllLines(Path.Combine(Session.GetString("APP_PATH"), _config.AppSettings.File), lines);
            // Without this refresh, ConfigurationManager.AppSettings would keep serving the values
            // it read before the save.
            ConfigurationManager.RefreshSection("appSettings");
        }

        /// <summary>
        /// Gets the setting.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        private static string GetSetting(string key)
        {
            KeyValueConfigurationElement element = Config.AppSettings.Settings[key];
            // A missing key gives an empty string instead of null.
            return element == null ? string.Empty : element.Value;
        }

        /// <summary>
        /// Gets the setting.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="defaultKey">The default key.</param>
        /// <returns></returns>
        private static string GetSetting(string key, string defaultKey)
        {
            string value = GetSetting(key);
            // Only an exactly empty value falls back to the default key. For example,
            // ProxyAddress="" returns the DefaultProxyAddress value.
            return value == string.Empty ? GetSetting(defaultKey) : value;
        }

        /// <summary>
        /// Sets the setting.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        private static void SetSetting(string key, string value)
        {
            // The change is held in memory only and reaches the file only when Save is called.
            if (Config.AppSettings.Settings[key] == null)
            {
                Config.AppSettings.Settings.Add(key, value);
            }
            else
            {
                Config.AppSettings.Settings[key].Value = value;
            }
        }

        /// <summary>
        /// Gets the test download URI.
        /// </summary>
        /// <value>The test download URI.</value>
        public static string TestDownloadUri
        {
            get { return GetSetting("TestDownloadUri"); }
        }

        /// <summary>
        /// Gets or sets the root data path.
        /// </summary>
        /// <value>The root data path.</value>
        public static string RootDataPath
        {
            // Cache, Logs and Configuration below are all built under this path, for example
            // RootDataPath\Cache.
            get { return DirectoryUtils.BuildAndValidate(GetSetting("RootDataPath")); }
            set { SetSetting("RootDataPath", value); }
        }

        /// <summary>
        /// Gets the cache path.
        /// </summary>
        /// <value>The cache path.</value>
        public static string CachePath
        {
            get { return DirectoryUtils.BuildAndValidate(Path.Combine(RootDataPath, "Cache")); }
        }

        /// <summary>
        /// Gets the logging path.
        /// </summary>
        /// <value>The logging path.</value>
        public static string LoggingPath
        {
            get { return DirectoryUtils.BuildAndValidate(Path.Combine(RootDataPath, "Logs")); }
        }

        /// <summary>
        /// Gets the configuration path.
        /// </summary>
        /// <value>The configuration path.</value>
        public static string ConfigurationPath
        {
            get { return DirectoryUtils.BuildAndValidate(Path.Combine(RootDataPath, "Configuration")); }
        }

        /// <summary>
        /// Gets or sets the default core manifest URI.
        /// </summary>
        /// <value>The default core manifest URI.</value>
        public static string DefaultCoreManifestUri
        {
            get { return GetSetting("DefaultCoreManifestUri"); }
            set { SetSetting("DefaultCoreManifestUri", value); }
        }

        /// <summary>
        /// Gets or sets the default patch manifest URI.
        /// </summary>
        /// <value>The default patch manifest URI.</value>
        public static string DefaultPatchManifestUri
        {
            get { return GetSetting("DefaultPatchManifestUri"); }
            set { SetSetting("DefaultPatchManifestUri", value); }
        }

        /// <summary>
        /// Gets or sets the default rate manifest URI.
        /// </summary>
        /// <value>The default rate manifest URI.</value>
        public static string DefaultRateManifestUri
        {
            get { return GetSetting("DefaultRateManifestUri"); }
            set { SetSetting("DefaultRateManifestUri", value); }
        }

        /// <summary>
        /// Gets or sets the core manifest URI.
        /// </summary>
        /// <value>The core manifest URI.</value>
        public static string CoreManifestUri
        {
            get { return GetSetting("CoreManifestUri", "DefaultCoreManifestUri"); }
            set { SetSetting("CoreManifestUri", value); }
        }

        /// <summary>
        /// Gets or sets the patch manifest URI.
        /// </summary>
        /// <value>The patch manifest URI.</value>
        public static string PatchManifestUri
        {
            get { return GetSetting("PatchManifestUri", "DefaultPatchManifestUri"); }
            set { SetSetting("PatchManifestUri", value); }
        }

        /// <summary>
        /// Gets or sets the rate manifest URI.
        /// </summary>
        /// <value>The rate manifest URI.</value>
        public static string RateManifestUri
        {
            get { return GetSetting("RateManifestUri", "DefaultRateManifestUri"); }
            set { SetSetting("RateManifestUri", value); }
        }

        /// <summary>
        /// Gets or sets the type of the connection.
        /// </summary>
        /// <value>The type of the connection.</value>
        public static string ConnectionType
        {
            get { return GetSetting("ConnectionType", "DefaultConnectionType"); }
            set { SetSetting("ConnectionType", value); }
        }

        /// <summary>
        /// Gets or sets the proxy address.
        /// </summary>
        /// <value>The proxy address.</value>
        public static string ProxyAddress
        {
            get { return GetSetting("ProxyAddress", "DefaultProxyAddress"); }
            set { SetSetting("ProxyAddress", value); }
        }

        /// <summary>
        /// Gets or sets the proxy user id.
        /// </summary>
        /// <value>The proxy user id.</value>
        public static string ProxyUserId
        {
            get { return GetSetting("ProxyUserId", "DefaultProxyUserId"); }
            set { SetSetting("ProxyUserId", value); }
        }

        /// <summary>
        /// Gets or sets the proxy password.
        /// </summary>
        /// <value>The proxy password.</value>
        public static string ProxyPassword
        {
            // The value is stored encrypted. The setter encrypts before storing, and the getter
            // decrypts whichever value is found, user or default.
            get { return EncryptionUtils.Decrypt(GetSetting("ProxyPassword", "DefaultProxyPassword")); }
            set { SetSetting("ProxyPassword", EncryptionUtils.Encrypt(value)); }
        }

        /// <summary>
        /// Determines whether [is use ie].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is use ie]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsUseIe()
        {
            // This is an exact, case-sensitive string comparison against the stored connection
            // type.
            return ConnectionType == Utility.ConnectionType.USE_IE;
        }

        /// <summary>
        /// Determines whether [is use configuration].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is use configuration]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsUseConfiguration()
        {
            return ConnectionType == Utility.ConnectionType.USE_CONFIGURATION;
        }

        /// <summary>
        /// Determines whether this instance is no proxy.
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if this instance is no proxy; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsNoProxy()
        {
            return ConnectionType == Utility.ConnectionType.NO_PROXY;
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="Settings"/> is maintenance.
        /// </summary>
        /// <value><c>true</c> if maintenance; otherwise, <c>false</c>.</value>
        public static bool Maintenance
        {
            // bool.Parse throws FormatException when both keys are missing or the text is not True
            // or False. The setter writes "True" or "False".
            get { return bool.Parse(GetSetting("Maintenance", "DefaultMaintenance")); }
            set { SetSetting("Maintenance", value.ToString()); }
        }
        
        /// <summary>
        /// Gets or sets a value indicating whether [restricted core].
        /// </summary>
        /// <value><c>true</c> if [restricted core]; otherwise, <c>false</c>.</value>
        public static bool RestrictedCore
        {
            get { return bool.Parse(GetSetting("RestrictedCore", "DefaultRestrictedCore")); }
            set { SetSetting("RestrictedCore", value.ToString()); }
        }

        /// <summary>
        /// Gets or sets the email address.
        /// </summary>
        /// <value>The email address.</value>
        public static string EmailAddress
        {
            get { return GetSetting("EmailAddress"); }
            set { SetSetting("EmailAddress", value); }
        }

        /// <summary>
        /// Determines whether [is email address available].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is email address available]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsEmailAddressAvailable()
        {
            return !string.IsNullOrEmpty(EmailAddress);
        }

        /// <summary>
        /// Gets or sets the keycode.
        /// </summary>
        /// <value>The keycode.</value>
        public static string Keycode
        {
            get { return GetSetting("Keycode", "DefaultKeycode"); }
            set { SetSetting("Keycode", value); }
        }

        /// <summary>
        /// Gets or sets the software group id.
        /// </summary>
        /// <value>The software group id.</value>
        public static string SoftwareGroupId
        {
            set { SetSetting("SoftwareGroupId", value); }
            get { return GetSetting("SoftwareGroupId", "DefaultSoftwareGroupId"); }
        }

        /// <summary>
        /// Determines whether [is keycode available].
        /// </summary>
        /// <returns>
        /// 	<c>true</c> if [is keycode available]; otherwise, <c>false</c>.
        /// </returns>
        public static bool IsKeycodeAvailable()
        {
            return !string.IsNullOrEmpty(Keycode);
        }

        /// <summary>
        /// Gets or sets the size of the log.
        /// </summary>
        /// <value>The size of the log.</value>
        public static int LogSize
        {
            // There is no default key here, so a missing LogSize makes Int32.Parse throw.
            get { return Int32.Parse(GetSetting("LogSize")); }
            set { SetSetting("LogSize", value.ToString()); }
        }


        /// <summary>
        /// Gets or sets the log count.
        /// </summary>
        /// <value>The log count.</value>
        public static int LogCount
        {
            // Like LogSize, a missing or non-numeric value throws.
            get { return Int32.Parse(GetSetting("LogCount")); }
            set { SetSetting("LogCount", value.ToString()); }
        }

        /// <summary>
        /// Gets or sets the registration URL.
        /// </summary>
        /// <value>The registration URL.</value>
        public static string RegistrationUrl
        {
            get
            {
                // Older registration URLs are upgraded when read. For example,
                // ".../SoftwareRegistration" becomes ".../SoftwareRegistration_2_0".
                string original = GetSetting("RegistrationUrl", "DefaultRegistrationUrl");
                string converted = RegistrationUrlConvertTo2_0(original);
                // see if values are different, if so save to the user registration url
                if (original != converted)
                {
                    original = converted;
                    SetSetting("RegistrationUrl", original);
                    // this will be saved to config when save is called
                }
                return original;
            }
            set { SetSetting("RegistrationUrl", value); }
        }
        // Appends the 2.0 suffix to a registration URL that ends with the software registration segment
        private static string RegistrationUrlConvertTo2_0(string oldValue)
        {
            string newValue = oldValue;
            if (!string.IsNullOrEmpty(oldValue))
            {
                // The match ignores case, and the suffix is added to the value with its original
                // casing kept.
                if (oldValue.ToLower().EndsWith("softwareregistration"))
                {
                    newValue = newValue + "_2_0";
                }
            }
            return newValue;
        }
        
        /// <summary>
        /// Gets or sets the registration id.
        /// </summary>
        /// <value>The registration id.</value>
        public static string RegistrationId
        {
            get { return GetSetting("RegistrationId"); }
            set { SetSetting("RegistrationId", value); }
        }

        /// <summary>
        /// Gets or sets the registration token.
        /// </summary>
        /// <value>The registration token.</value>
        public static string RegistrationToken
        {
            // The value is stored encrypted, the same way as ProxyPassword.
            get { return EncryptionUtils.Decrypt(GetSetting("RegistrationToken")); }
            set { SetSetting("RegistrationToken", EncryptionUtils.Encrypt(value)); }
        }

        /// <summary>
        /// Gets or sets the disability id.
        /// </summary>
        /// <value>The disability id.</value>
        public static string DisabilityId
        {
            get { return GetSetting("DisabilityId", "DefaultDisabilityId"); }
            set { SetSetting("DisabilityId", value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [reboot restart].
        /// </summary>
        /// <value><c>true</c> if [reboot restart]; otherwise, <c>false</c>.</value>
        public static bool RebootRestart
        {
            get { return bool.Parse(GetSetting("RebootRestart", "DefaultRebootRestart")); }
            set { SetSetting("RebootRestart", value.ToString()); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [reboot restarted].
        /// </summary>
        /// <value><c>true</c> if [reboot restarted]; otherwise, <c>false</c>.</value>
        public static bool RebootRestarted
        {
            // This is not stored in the configuration, so it resets to false every time the
            // process starts.
            get; set;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [Nav7 Tagged To Nav4].
        /// </summary>
        /// <value><c>true</c> if [Nav7 Tagged To Nav4]; otherwise, <c>false</c>.</value>
        public static bool Nav7TaggedToNav4
        {
            get { return bool.Parse(GetSetting("Nav7TaggedToNav4", "DefaultNav7TaggedToNav4")); }
            set { SetSetting("Nav7TaggedToNav4", value.ToString()); }
        }

        /// <summary>
        /// Gets or sets the release notes URL.
        /// </summary>
        /// <value>The release notes URL.</value>
        public static string ReleaseNotesUrl
        {
            get { return GetSetting("ReleaseNotesUrl", "DefaultReleaseNotesUrl"); }
            set { SetSetting("ReleaseNotesUrl", value); }
        }

        /// <summary>
        /// Gets or sets the release notes date.
        /// </summary>
        /// <value>The release notes date.</value>
        public static string ReleaseNotesDate
        {
            get { return GetSetting("ReleaseNotesDate", "DefaultReleaseNotesDate"); }
            set { SetSetting("ReleaseNotesDate", value); }
        }

        /// <summary>
        /// Held in memory only and never written by Save.
        /// </summary>
        private static string _releaseNotesDateAvailable = string.Empty;
        /// <summary>
        /// Gets or sets the release notes date available from the API
        /// </summary>
        public static string ReleaseNotesDateAvailable
        {
            get { return _releaseNotesDateAvailable; }
            set { _releaseNotesDateAvailable = value; }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [windows check].
        /// </summary>
        /// <value><c>true</c> if [windows check]; otherwise, <c>false</c>.</value>
        public static bool WinXpCheck
        {
            get { return bool.Parse(GetSetting("WinXpCheck", "DefaultWinXpCheck")); }
            set { SetSetting("WinXpCheck", value.ToString()); }
        }

        /// <summary>
        /// Gets or sets the windows check date.
        /// </summary>
        /// <value>The windows check date.</value>
        public static string WinXpCheckDate
        {
            get { return GetSetting("WinXpCheckDate", "DefaultWinXpCheckDate"); }
            set { SetSetting("WinXpCheckDate", value); }
        }

        /// <summary>
        /// Gets or sets a value indicating whether [Diis Tagged To Di].
        /// </summary>
        /// <value><c>true</c> if [Diis Tagged To Di]; otherwise, <c>false</c>.</value>
        public static bool DiisTaggedToDi
        {
            get { return bool.Parse(GetSetting("DiisTaggedToDi", "DefaultDiisTaggedToDi")); }
            set { SetSetting("DiisTaggedToDi", value.ToString()); }
        }

        /// <summary>
        /// Gets the Career Agent KeyCode.
        /// </summary>
        /// <value>The keycode.</value>
        public static string CareerAgentKeyCode
        {
            // A fixed value that does not come from the configuration file.
            get { return "CAR82"; }
        }
    }
}
