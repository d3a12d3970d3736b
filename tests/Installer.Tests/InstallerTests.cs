using System;
using System.IO;
using Xunit;

namespace Installer.Tests
{
    public class InstallerTests
    {
        static readonly string UserFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "brameVik", "Demo", Environment.UserName);
        static readonly string Folder = Path.Combine(UserFolder, "SBO Addon");

        // Runs a job and returns what it appended to the log.
        static string Logged(Action job)
        {
            string log = Path.Combine(UserFolder, "installer_log.txt");
            string before = File.Exists(log) ? File.ReadAllText(log) : "";
            job();
            return File.ReadAllText(log).Substring(before.Length);
        }

        [Fact]
        public void AnArgumentWithoutAPipeIsRefused()
        {
            Exception refused = Assert.Throws<Exception>(() => Main.installAddon(@"C:\Addons\demo.ard"));
            Assert.StartsWith("You cannot run this file.", refused.Message);
            Assert.Contains("\"Demo.ard\"", refused.Message);
        }

        [Fact]
        public void InstallWritesTheAddOnOverAnEarlierInstallAndReportsToSap()
        {
            Directory.CreateDirectory(Folder);
            File.WriteAllText(Path.Combine(Folder, "stale.txt"), "from an earlier install");

            string logged = Logged(() => Main.installAddon(@"C:\Addons\demo.ard|1"));

            Assert.False(File.Exists(Path.Combine(Folder, "stale.txt")));
            foreach (string file in new[] { "IXLAREN Library.dll", "SAP brameVik B1AppLoader.exe", Path.Combine("he-IL", "SAP brameVik B1AppLoader.resources.dll") })
            {
                using (var embedded = new StreamReader(typeof(Main).Assembly.GetManifestResourceStream("Installer." + Path.GetFileName(file))))
                    Assert.Equal(embedded.ReadToEnd(), File.ReadAllText(Path.Combine(Folder, file)));
            }
            Assert.Contains(string.Format("Calling SetAddOnFolder('{0}')", Folder), logged);
            Assert.Contains(string.Format("Calling EndInstallEx('{0}', True)", Folder), logged);
        }

        [Fact]
        public void UninstallRemovesTheFolderAndReportsToSap()
        {
            Main.installAddon(@"C:\Addons\demo.ard|1");

            string logged = Logged(Main.uninstallAddon);

            Assert.False(Directory.Exists(Folder));
            Assert.Contains(string.Format("Calling EndUninstall('{0}', True)", Folder), logged);
        }
    }
}
