/*
 * Opens the system Bluetooth settings screen as soon as this page is constructed, then throws so
 * the constructor never returns normally.
 */
using System.Windows;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using Microsoft.Phone.Tasks;

namespace WinTT
{
    public partial class Blue : PhoneApplicationPage
    {
        // Costruttore 
        public Blue()
        {
            InitializeComponent();
            ConnectionSettingsTask connectionSettingsTask = new ConnectionSettingsTask();
            // The type must be set before Show, since it picks which connection settings screen
            // opens.
            connectionSettingsTask.ConnectionSettingsType = ConnectionSettingsType.Bluetooth;
            connectionSettingsTask.Show();
            throw new ExitException();
        }


    }
}
