// Stand-in for the outside WW_Globals library: the key that stored passwords are encrypted under.
using System.Configuration;

namespace WW_Globals
{
    public class clsGlobals
    {
        public static string vLicenceKey()
        {
            return ConfigurationManager.AppSettings["LicenceKey"];
        }
    }
}
