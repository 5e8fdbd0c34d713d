using System.Collections.Generic;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Manifest;


namespace Principal.Ind.ElectronicDistribution.SoftwareManager
{
    /// <summary>
    /// Holds session information that is not persisted in the configuration file.
    /// </summary>
    public static class Session
    {
        /// <summary>
        /// Created lazily by the SourceManifests getter and dropped by Clear.
        /// </summary>
        private static SourceManifests updateManifests = null;
        private static Dictionary<string, Software> softwareList = null;

        /// <summary>
        /// Clears this instance.
        /// </summary>
        public static void Clear()
        {
            // Clear resets only the manifests and the software list, while Properties keeps its
            // entries. The next read of SourceManifests or SoftwareList creates a fresh empty
            // instance.
            updateManifests = null;
            softwareList = null;
        }

        /// <summary>
        /// One shared dictionary for the whole process with no locking, so callers on several
        /// threads must coordinate their own access.
        /// </summary>
        private static Dictionary<string, object> properties = new Dictionary<string, object>();

        /// <summary>
        /// Gets the properties.
        /// </summary>
        /// <value>The properties.</value>
        public static Dictionary<string, object> Properties
        {
            get { return properties; }
        }

        /// <summary>
        /// Gets the string.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public static string GetString(string key)
        {
            if (Properties.ContainsKey(key))
            {
                object value = Properties[key];
                // A missing key, a stored null and a non-string value all give an empty string, so
                // callers cannot tell these cases apart from a stored empty string.
                if (value != null && value is string)
                {
                    return (string)value;
                }
                else
                {
                    return string.Empty;
                }
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Sets the string.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        public static void SetString(string key, string value)
        {
            // Adds the key or replaces its value. A null key throws ArgumentNullException from
            // Dictionary.
            if (Properties.ContainsKey(key))
            {
                Properties[key] = value;
            }
            else
            {
                Properties.Add(key, value);
            }
        }

        /// <summary>
        /// Gets the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <returns></returns>
        public static object Get(string key)
        {
            // A missing key and a key stored with a null value both return null.
            if (Properties.ContainsKey(key))
            {
                return Properties[key];
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Sets the specified key.
        /// </summary>
        /// <param name="key">The key.</param>
        /// <param name="value">The value.</param>
        public static void Set(string key, object value)
        {
            if (Properties.ContainsKey(key))
            {
                Properties[key] = value;
            }
            else
            {
                Properties.Add(key, value);
            }
        }

        /// <summary>
        /// Gets the source manifests.
        /// </summary>
        /// <value>The source manifests.</value>
        public static SourceManifests SourceManifests
        {
            get
            {
                // Built on first access, so callers never get null, even right after Clear.
                if (updateManifests == null)
                {
                    updateManifests = new SourceManifests();
                }
                return updateManifests;
            }
        }


        /// <summary>
        /// Gets the software list.
        /// </summary>
        /// <value>The software list.</value>
        public static Dictionary<string, Software> SoftwareList
        {
            get 
            {
                if (softwareList == null)
                {
                    softwareList = new Dictionary<string, Software>();
                }
                return softwareList; 
            }
        }
    }
}
