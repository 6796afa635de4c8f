/*
 * Holds the English name, the displayed version and the internal version that identify an
 * application, all set once through the constructor.
 */
namespace Cylatra.Authority
{
    public class AppLoginParameter
    {
        public string App_EngName = "";
        public string App_Show_Version = "";
        public string App_Internal_Version = "";

        public AppLoginParameter(string app_englishname, string app_show_version, string app_internal_version)
        {
            App_EngName = app_englishname;
            App_Show_Version = app_show_version;
            App_Internal_Version = app_internal_version;
        }
    }
}
