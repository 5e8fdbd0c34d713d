/*
 * Writes an uninstall entry under HKLM in the constructor and deletes it in Dispose, so the test
 * sees an installed product it can find by DisplayName. The test checks three lookups: the key
 * name alone, the key name with the uninstall path prefixed, and DisplayVersion read through a
 * KeyPath. For a name that no key carries, the lookups return empty strings.
 */
using System;
using Microsoft.Win32;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Manifest;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Utility;
using Xunit;

namespace SoftwareUpdate.Tests
{
    /// <summary>
    /// Installed state read from the registry: the uninstall key found by its DisplayName. The test writes its
    /// key and removes it after.
    /// </summary>
    public class RegistryTests : IDisposable
    {
        private const string Name = "Contoso Registry Test";
        private const string ProductCode = "{12345678-ABCD-EF01-2345-6789ABCDEF01}";

        public RegistryTests()
        {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(RegistryUtils.UNINSTALL_REG_PATH + "\\" + ProductCode))
            {
                key.SetValue("DisplayName", Name);
                key.SetValue("DisplayVersion", "2.1.0");
            }
        }

        public void Dispose()
        {
            // Passing false for throwOnMissingSubKey keeps Dispose from throwing when the key is
            // already gone.
            Registry.LocalMachine.DeleteSubKeyTree(RegistryUtils.UNINSTALL_REG_PATH + "\\" + ProductCode, false);
        }

        /// <summary>
        /// Builds a KeyPath that finds the uninstall key by product name and reads its
        /// DisplayVersion value.
        /// </summary>
        private static KeyPath Uninstall(string productName)
        {
            return new KeyPath { Type = KeyPathType.UNINSTALL_KEY, InputName = productName, ValueName = "DisplayVersion" };
        }

        [Fact]
        public void UninstallKey_IsFoundByDisplayName()
        {
            // The comparisons ignore case, so the key name is accepted in any letter case of the
            // product code.
            Assert.Equal(ProductCode, RegistryUtils.GetUninstallKeyName(Name, false), ignoreCase: true);
            Assert.Equal(RegistryUtils.UNINSTALL_REG_PATH + "\\" + ProductCode, RegistryUtils.GetUninstallKeyName(Name, true), ignoreCase: true);
            Assert.Equal("2.1.0", RegistryUtils.GetValue(Uninstall(Name)));
            Assert.Equal(string.Empty, RegistryUtils.GetUninstallKeyName("Contoso Not Installed", false));
            Assert.Equal(string.Empty, RegistryUtils.GetValue(Uninstall("Contoso Not Installed")));
        }
    }
}
