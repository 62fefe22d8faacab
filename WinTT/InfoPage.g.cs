namespace WinTT
{
    // The named elements of InfoPage.xaml, as the markup compiler declares them; InitializeComponent
    // sets them.
#pragma warning disable 0649
    public partial class InfoPage
    {
        internal System.Windows.Controls.TextBlock asd;
        internal System.Windows.Controls.TextBlock asdback;
        internal System.Windows.Controls.TextBlock azerty2;
        internal System.Windows.Controls.TextBlock azerty25;
    }
}
