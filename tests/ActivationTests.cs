/*
 * Runs each activation kind through ActivationProcessor.Activate inside a temporary folder made
 * for each test instance. The constructor writes a package and a patch as Name=Value text, which
 * is the form the msiexec program beside the tests reads. Activate wraps a manifest Activation in
 * ActivationArgs, with that folder as root and its target subfolder as the destination. Dispose
 * deletes the uninstall key and the Patches key that msiexec writes for the fixed product code,
 * then removes the folder.
 */
using System;
using System.IO;
using Microsoft.Win32;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Activation;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Manifest;
using Principal.Ind.ElectronicDistribution.SoftwareManager.Utility;
using Xunit;

namespace SoftwareUpdate.Tests
{
    /// <summary>
    /// Each activation kind through ActivationProcessor.Activate. MSI and MSP run the Windows Installer
    /// stand-in, msiexec.exe, which the build copies beside the tests and the tests put first on PATH.
    /// </summary>
    public class ActivationTests : IDisposable
    {
        private const string Name = "Contoso Activation Test";
        private const string ProductCode = "{5E0D3A7C-2B41-4F6A-9C8D-1E2F3A4B5C6D}";
        private const string PatchCode = "{9A8B7C6D-5E4F-4A3B-8C2D-1E0F9A8B7C6D}";
        /// <summary>
        /// Folder of the test assembly, where the build places msiexec.exe, so putting it first on
        /// PATH makes activation run that program.
        /// </summary>
        private static readonly string Bin = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own GUID-named folder
        /// and no test reads another's files.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ActivationTests" + Guid.NewGuid().ToString("N"));
        private readonly string target;

        public ActivationTests()
        {
            // PATH belongs to the whole process, so this check adds Bin only once rather than
            // growing PATH with every test instance.
            if (!Environment.GetEnvironmentVariable("PATH").StartsWith(Bin))
            {
                Environment.SetEnvironmentVariable("PATH", Bin + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
            }
            target = Directory.CreateDirectory(Path.Combine(folder, "target")).FullName;
            Directory.CreateDirectory(Path.Combine(folder, "data"));
            // msiexec turns ProductCode into the name of the uninstall key; the MSI test checks
            // Version 3.0.1 back as DisplayVersion.
            System.IO.File.WriteAllText(Path.Combine(folder, "data", "product.msi"), "ProductName=" + Name + "\nProductCode=" + ProductCode + "\nVersion=3.0.1\n");
            // The patch has no ProductCode, so msiexec finds its product by ProductName through
            // GetUninstallKeyName; that works only once the package is installed.
            System.IO.File.WriteAllText(Path.Combine(folder, "data", "product.msp"), "ProductName=" + Name + "\nPatchCode=" + PatchCode + "\n");
        }

        public void Dispose()
        {
            // The false argument keeps DeleteSubKeyTree from throwing when a test never installed
            // anything.
            Registry.LocalMachine.DeleteSubKeyTree(RegistryUtils.UNINSTALL_REG_PATH + "\\" + ProductCode, false);
            // The key is named by the compressed product code, the same transform msiexec uses
            // when it writes the Patches subkey.
            Registry.LocalMachine.DeleteSubKeyTree(@"SOFTWARE\Classes\Installer\Products\" + RegistryUtils.GetCompressedGuid(ProductCode), false);
            Directory.Delete(folder, true);
        }

        private ActivationResult Activate(ActivationType type, string root, string fileName, string arguments)
        {
            // The test target folder is expected to reach msiexec as TARGETDIR, because the MSI
            // test reads it back as InstallLocation.
            return ActivationProcessor.Activate(new ActivationArgs(root, target,
                new Principal.Ind.ElectronicDistribution.SoftwareManager.Manifest.Activation { Type = type, FileName = fileName, Arguments = arguments }));
        }

        [Fact]
        public void Msi_InstallsPackageIntoTargetFolder_AndABadPackageFails()
        {
            Assert.True(Activate(ActivationType.MSI, folder, "data/product.msi", null).Success);
            // The uninstall entry is looked up by its display name, in the 32-bit registry view.
            Assert.Equal("3.0.1", RegistryUtils.GetUninstallKeyValue(Name, "DisplayVersion", KeyPathArchitecture.x86));
            Assert.Equal(target, RegistryUtils.GetUninstallKeyValue(Name, "InstallLocation", KeyPathArchitecture.x86));

            // With no such file, msiexec's File.ReadAllLines throws and Main returns 1603, so the
            // result carries a nonzero exit code.
            ActivationResult missing = Activate(ActivationType.MSI, folder, "data/missing.msi", null);
            Assert.False(missing.Success);
            Assert.NotEqual(0, missing.ExitCode);
        }

        [Fact]
        public void Msp_RegistersPatchOfInstalledProduct()
        {
            Assert.True(Activate(ActivationType.MSI, folder, "data/product.msi", null).Success);
            // The MSI must run first; without the uninstall key, Patch throws "not installed" and
            // msiexec exits with 1603.
            Assert.True(Activate(ActivationType.MSP, folder, "data/product.msp", null).Success);
            Assert.True(RegistryUtils.IsPatchInstalled(Name, PatchCode));
        }

        [Fact]
        public void Custom_CopiesFileIntoTargetFolder()
        {
            // CUSTOM copies the named file as it is, so any file serves; the patch text is used
            // and compared byte for byte.
            Assert.True(Activate(ActivationType.CUSTOM, folder, "data/product.msp", null).Success);
            Assert.Equal(System.IO.File.ReadAllText(Path.Combine(folder, "data", "product.msp")),
                System.IO.File.ReadAllText(Path.Combine(target, "product.msp")));
        }
    }
}
