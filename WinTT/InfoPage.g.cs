namespace WinTT
{
    // The named elements of InfoPage.xaml, as the markup compiler declares them; InitializeComponent
    // sets them.
#pragma warning disable 0649
    public partial class InfoPage
    {
        internal System.Windows.Controls.TextBlock ContrastColorText;
        internal System.Windows.Controls.TextBlock BackgroundColorText;
        internal System.Windows.Controls.TextBlock TitleText;
        internal System.Windows.Controls.TextBlock VersionText;
    }
}
