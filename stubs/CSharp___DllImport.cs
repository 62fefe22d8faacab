// Stand-in for the homebrew CSharp___DllImport library: the app's title and version come from the
// WMAppManifest.xml in the program's folder, and launching another app of the phone writes one
// line to standard output with its id and address.
using System;
using System.IO;
using System.Xml.Linq;

namespace CSharp___DllImport
{
    public class ManifestAppInfo
    {
        public static ManifestAppInfo Info { get; } = Load();

        public string Title { get; private set; }

        public string Version { get; private set; }

        private static ManifestAppInfo Load()
        {
            XElement app = XDocument.Load(Path.Combine(AppContext.BaseDirectory, "WMAppManifest.xml")).Root.Element("App");
            return new ManifestAppInfo { Title = (string)app.Attribute("Title"), Version = (string)app.Attribute("Version") };
        }
    }
}

namespace CSharp___DllImport.Phone
{
    public static class AppLauncher
    {
        public static void LaunchApplication(string appId, string uri)
        {
            Console.WriteLine("AppLauncher: " + appId + " " + uri);
        }
    }
}
