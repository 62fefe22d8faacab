/*
 * Launches another phone application by its ID as soon as this page is constructed, then throws so
 * the constructor never returns normally.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;

namespace WinTT
{
    public partial class Battery : PhoneApplicationPage
    {

        public Battery()
        {

            InitializeComponent();
            CSharp___DllImport.Phone.AppLauncher.LaunchApplication("{AFE91DD5-26FB-4ba6-A5A4-4BCEDE8FB3E6}", "_default");
            throw new ExitException();
        }
    }
}
