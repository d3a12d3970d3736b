using System.Resources;

namespace Installer.My.Resources
{
    internal static class Resources
    {
        internal static string sboAddonName
        {
            get
            {
                return new ResourceManager("Installer.My_Project.Resources", typeof(Resources).Assembly).GetString("sboAddonName");
            }
        }
    }
}
