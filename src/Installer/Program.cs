using System;

namespace Installer
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Installer.Main.Start();
        }
    }
}
