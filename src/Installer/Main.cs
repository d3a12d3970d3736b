using System;
using System.IO;
using System.Runtime.InteropServices;
using Installer.My;
using Installer.My.Resources;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Windows.Forms;
using Operators = Microsoft.VisualBasic.CompilerServices.Operators;

namespace Installer
{
    public static class Main
    {
        [DllImport("AddOnInstallAPI.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern int SetAddOnFolder([MarshalAs(UnmanagedType.VBByRefStr)] ref string strPath);
        [DllImport("AddOnInstallAPI.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern int EndInstallEx([MarshalAs(UnmanagedType.VBByRefStr)] ref string strPath, bool isSucceed);
        [DllImport("AddOnInstallAPI.dll", CharSet = CharSet.Ansi, ExactSpelling = true, SetLastError = true)]
        public static extern int EndUninstall([MarshalAs(UnmanagedType.VBByRefStr)] ref string strPath, bool isSucceed);

        private static String PartnerName = "brameVik";
        private static String InstallationPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "brameVik", Resources.sboAddonName.Trim(), Environment.UserName, "SBO Addon");
        private static String logPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "brameVik", Resources.sboAddonName.Trim(), Environment.UserName, "installer_log.txt");

        [STAThread]
        public static void Start()
        {
            try
            {
                if (!(Environment.GetCommandLineArgs().Length == 2))
                    throw new Exception(String.Format("You cannot run this file.{0}{0}You need to use the \"{1}.ard\" file within SAP Business one to install the '{2}' app.", "\r\n", Resources.sboAddonName.Trim(), Resources.sboAddonName.Trim()));

                String argument = Environment.GetCommandLineArgs()[1];
                if (Operators.CompareString(argument, "/x", false) == 0)
                    uninstallAddon();
                else
                {
                    installAddon(argument);
                }
            }
            catch (Exception exception)
            {
                ProjectData.SetProjectError(exception);
                Exception ex = exception;
                String exceptionString = String.Format("Error: {0}{1}Stack Trace:{1}{2}", ex.Message, "\r\n", ex.StackTrace);

                log(exceptionString);

                if (Directory.Exists(MySettingsProperty.Settings.dllPath))
                {
                    log("Calling EndInstallEx('', False)");
                    String rootFolder = "";
                    Main.EndInstallEx(ref rootFolder, false);
                }

                MessageBox.Show(exceptionString, "SAP brameVik B1AppLoader", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);

                ProjectData.ClearProjectError();
            }
        }

        public static void installAddon(String commandLineParameter)
        {
            if (commandLineParameter.IndexOf("|") == -1)
                throw new Exception(String.Format("You cannot run this file.{0}{0}You need to use the \"{1}.ard\" file within SAP Business one to install the '{2}' app.", "\r\n", Resources.sboAddonName.Trim(), Resources.sboAddonName.Trim()));
            
            log("Installing");

            if (Directory.Exists(InstallationPath))
                Directory.Delete(InstallationPath, true);
            
            Directory.CreateDirectory(InstallationPath);
            Directory.CreateDirectory(Path.Combine(InstallationPath, "he-IL"));

            writeFileFromLinkedResource(InstallationPath, "IXLAREN Library.dll", "IXLAREN Library.dll");
            writeFileFromLinkedResource(InstallationPath, "SAP brameVik B1AppLoader.exe", String.Format("SAP brameVik B1AppLoader - {0}.exe", Resources.sboAddonName.Trim()));
            writeFileFromLinkedResource(Path.Combine(InstallationPath, "he-IL"), "SAP brameVik B1AppLoader.resources.dll", String.Format("SAP brameVik B1AppLoader - {0}.resources.dll", Resources.sboAddonName.Trim()));

            log(String.Format("Calling SetAddOnFolder('{0}')", InstallationPath));
            int result = Main.SetAddOnFolder(ref InstallationPath);
            if (result != 0)
                throw new Exception(String.Format("SetAddOnFolder({0}) returned {1}", InstallationPath, result));

            log(String.Format("Calling EndInstallEx('{0}', True)", InstallationPath));
            result = Main.EndInstallEx(ref InstallationPath, true);
            if (result != 0)
                throw new Exception(String.Format("EndInstallEx returned {0}", result));
        }

        public static void uninstallAddon()
        {
            log("Uninstalling");

            if (Directory.Exists(InstallationPath))
                Directory.Delete(InstallationPath, true);

            log(String.Format("Calling EndUninstall('{0}', True)", InstallationPath));
            if (Main.EndUninstall(ref InstallationPath, true) != 0)
            {
                String rootFolder = "";
                if (Main.EndUninstall(ref rootFolder, false) != 0)
                    throw new Exception(String.Format("Cannot Uninstall app {0}: EndUninstall(\"\") failed", Resources.sboAddonName.Trim()));
            }
        }

        public static void log(string message)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(logPath));
            File.AppendAllText(logPath, String.Format("{0} | {1}{2}", DateAndTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), message, "\r\n"));
        }

        private static void writeFileFromLinkedResource(String path, String filename, String outputFilename)
        {
            outputFilename = filename;
            System.Reflection.Assembly assembly = System.Reflection.Assembly.GetCallingAssembly();
            Stream input = assembly.GetManifestResourceStream(String.Format("Installer.{0}", filename));
            FileStream output = new FileStream(Path.Combine(path, outputFilename), FileMode.Create);

            input.CopyTo(output);
            output.Close();
        }

    }
}
