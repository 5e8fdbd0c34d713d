using System;
using Microsoft.Win32;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Manifest;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Utility;
using Xunit;

namespace SoftwareUpdate.Tests
{
    /// <summary>
    /// Installed state read from the registry: the uninstall key found by its DisplayName, and a patch
    /// registered under the compressed product code. The tests write their keys and remove them after.
    /// </summary>
    public class RegistryTests : IDisposable
    {
        private const string Name = "Contoso Registry Test";
        private const string ProductCode = "{12345678-ABCD-EF01-2345-6789ABCDEF01}";
        private const string PatchCode = "{0F1E2D3C-4B5A-6978-8796-A5B4C3D2E1F0}";
        private const string Patches = @"SOFTWARE\Classes\Installer\Products\87654321DCBA10FE32547698BADCFE10\Patches";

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
            Registry.LocalMachine.DeleteSubKeyTree(RegistryUtils.UNINSTALL_REG_PATH + "\\" + ProductCode, false);
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Classes\Installer\Products\87654321DCBA10FE32547698BADCFE10", false);
        }

        private static KeyPath Uninstall(string productName)
        {
            return new KeyPath { Type = KeyPathType.UNINSTALL_KEY, InputName = productName, ValueName = "DisplayVersion" };
        }

        [Fact]
        public void UninstallKey_IsFoundByDisplayName()
        {
            Assert.Equal(ProductCode, RegistryUtils.GetUninstallKeyName(Name, false), ignoreCase: true);
            Assert.Equal(RegistryUtils.UNINSTALL_REG_PATH + "\\" + ProductCode, RegistryUtils.GetUninstallKeyName(Name, true), ignoreCase: true);
            Assert.Equal("2.1.0", RegistryUtils.GetValue(Uninstall(Name)));
            Assert.Equal(string.Empty, RegistryUtils.GetUninstallKeyName("Contoso Not Installed", false));
            Assert.Equal(string.Empty, RegistryUtils.GetValue(Uninstall("Contoso Not Installed")));
        }

        [Fact]
        public void IsPatchInstalled_ReadsCompressedPatchCodeUnderCompressedProductCode()
        {
            Assert.False(RegistryUtils.IsPatchInstalled(Name, PatchCode));
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(Patches))
            {
                key.SetValue("C3D2E1F0A5B4879678695A4B3C2D1E0F", "patch.msp");
            }
            Assert.True(RegistryUtils.IsPatchInstalled(Name, PatchCode));
            Assert.False(RegistryUtils.IsPatchInstalled(Name, "{11111111-2222-3333-4444-555555555555}"));
        }
    }
}
