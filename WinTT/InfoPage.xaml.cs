/*
 * Shows the app's title and version and the current theme's contrast and background colors, which
 * are read from the registry. Two click handlers open forum pages in the phone browser. The
 * CurrentTheme value picks which theme subkey the colors are read from. GPS, in the same file,
 * launches another application by ID when constructed and then throws.
 */
namespace WinTT
{
    using System;
    using System.Windows;
    using CSharp___DllImport;
    using CSharp___DllImport.Phone;
    using Microsoft.Phone.Controls;
    using Microsoft.Phone.Tasks;


    using WP7RootToolsSDK;
    using System.Windows.Controls;
    using System.IO.IsolatedStorage;

    public partial class InfoPage : PhoneApplicationPage
    {
        public InfoPage()
        {
            InitializeComponent();
            string currentTheme = WP7RootToolsSDK.Registry.GetStringValue(RegistryHyve.LocalMachine, @"ControlPanel\Themes","CurrentTheme");
            // Only the values "1" and "0" are handled, and they share one pattern: for example "0"
            // reads both colors from the Themes\0 subkey. Any other value, including null, leaves
            // both color texts unchanged.
            if (currentTheme == "1")
            {
                this.ContrastColorText.Text = WP7RootToolsSDK.Registry.GetStringValue(RegistryHyve.LocalMachine, @"ControlPanel\Themes\1", "ContrastColor");
                this.BackgroundColorText.Text = WP7RootToolsSDK.Registry.GetStringValue(RegistryHyve.LocalMachine, @"ControlPanel\Themes\1", "PageBackgroundColor");

            }
            if (currentTheme == "0")
            {
                this.ContrastColorText.Text = WP7RootToolsSDK.Registry.GetStringValue(RegistryHyve.LocalMachine, @"ControlPanel\Themes\0", "ContrastColor");
                this.BackgroundColorText.Text = WP7RootToolsSDK.Registry.GetStringValue(RegistryHyve.LocalMachine, @"ControlPanel\Themes\0", "PageBackgroundColor");

            }
            // Title and version are set whatever the theme branch did.
            VersionText.Text = "Version: " + CSharp___DllImport.ManifestAppInfo.Info.Version;
            TitleText.Text = CSharp___DllImport.ManifestAppInfo.Info.Title;



        }


       

        /// <summary>
        /// Click handler that opens the support thread in the browser; WebBrowserTask needs an
        /// absolute Uri.
        /// </summary>
        private void Supporto(object sender, RoutedEventArgs e)
        {
            var webBrowserTask = new Microsoft.Phone.Tasks.WebBrowserTask();
            webBrowserTask.Uri = new Uri("http://forum.example/showthread.php?t=1000000", UriKind.Absolute);

            webBrowserTask.Show(); 
        }
        /// <summary>
        /// Opens the forum's new private message form in the browser.
        /// </summary>
        private void Suggestion(object sender, RoutedEventArgs e)
        {
            var webBrowserTask = new Microsoft.Phone.Tasks.WebBrowserTask();
            webBrowserTask.Uri = new Uri("http://forum.example/private.php?do=newpm&u=1000000", UriKind.Absolute);

            webBrowserTask.Show(); 


        }

    }

}

namespace WinTT
{
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using Microsoft.Phone.Controls;
    using Microsoft.Phone.Tasks;

    public partial class GPS : PhoneApplicationPage
    {
        // Costruttore 
        public GPS()
        {
            InitializeComponent();
            CSharp___DllImport.Phone.AppLauncher.LaunchApplication("{5b04b775-356b-4aa0-aaf8-6491ffea5642}", "_default");
            // Throwing ends construction, so this page can never be shown after the launch.
            throw new ExitException();
        }

    }
}
