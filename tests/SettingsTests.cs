/*
 * Takes Settings through a save-and-restart cycle against user.config in the test's base
 * directory. The test sets values, calls Save, and checks the file text. It then drops the cached
 * static configuration and reads every value back as a fresh start would. The file's earlier text
 * is captured first and written back in finally, or the file is deleted if it did not exist, and a
 * last reload leaves later tests with the original settings.
 */
using System;
using System.IO;
using System.Reflection;
using Principal.Ind.ElectronicDistribution.SoftwareManager;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Utility;
using Xunit;

namespace SoftwareUpdate.Tests
{
    /// <summary>
    /// Settings written to the user file (appSettings file="user.config" beside the test assembly) and read
    /// back as at the next start; the user file is restored after.
    /// </summary>
    public class SettingsTests
    {
        private static void Reload()
        {
            // Nulling the private static _config makes the next Settings access load from the
            // files again.
            typeof(Settings).GetField("_config", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null);
        }

        [Fact]
        public void Save_WritesOnlyChangedValues_PasswordEncrypted_RegistrationUrlUpgraded()
        {
            string appPath = AppDomain.CurrentDomain.BaseDirectory;
            string userFile = Path.Combine(appPath, "user.config");
            string before = File.Exists(userFile) ? File.ReadAllText(userFile) : null;
            Session.SetString("APP_PATH", appPath);
            try
            {
                // The check below that ConnectionType never reaches the file shows this value
                // counts as unchanged and is not saved.
                Settings.ConnectionType = ConnectionType.NO_PROXY;
                Settings.ProxyAddress = "http://proxy.example:8080";
                Settings.ProxyPassword = "s3cret pass";
                Assert.Equal("http://localhost:8091/SoftwareRegistration_2_0", Settings.RegistrationUrl);
                Assert.False(Settings.Nav7TaggedToNav4);
                Assert.False(Settings.DiisTaggedToDi);
                Settings.Nav7TaggedToNav4 = true;
                Settings.DiisTaggedToDi = true;
                Settings.EmailAddress = "pat.lee@example.com";
                Settings.Keycode = "ANY";
                Assert.True(Settings.IsEmailAddressAvailable());
                Assert.True(Settings.IsKeycodeAvailable());
                Settings.Save();

                string text = File.ReadAllText(userFile);
                Assert.Contains("key=\"ProxyAddress\" value=\"http://proxy.example:8080\"", text);
                // The ProxyPassword key is written while its plaintext is absent, yet the reload
                // returns "s3cret pass", so the stored form is encoded and decoded on read.
                Assert.Contains("key=\"ProxyPassword\"", text);
                Assert.DoesNotContain("s3cret", text);
                Assert.DoesNotContain("ConnectionType", text);

                Reload();
                Assert.Equal("http://proxy.example:8080", Settings.ProxyAddress);
                Assert.Equal("s3cret pass", Settings.ProxyPassword);
                Assert.True(Settings.Nav7TaggedToNav4);
                Assert.True(Settings.DiisTaggedToDi);
                Assert.Equal("http://localhost:8091/SoftwareRegistration_2_0", Settings.RegistrationUrl);
            }
            finally
            {
                // Restoring the file before Reload makes the rebuilt configuration come from the
                // original text rather than this test's values.
                if (before == null) File.Delete(userFile); else File.WriteAllText(userFile, before);
                Reload();
            }
        }
    }
}
