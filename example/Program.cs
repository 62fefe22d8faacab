// Plays the phone: creates the WinTT page of an address as navigation does, shows its texts, then
// taps the buttons named on the command line.
// Usage: dotnet run --project example -- /InfoPage.xaml [label ...]
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Controls;
using Microsoft.Phone.Controls;
using WinTT;

class Program
{
    static int Main(string[] args)
    {
        string name = args.Length > 0 && args[0].StartsWith("/") && args[0].EndsWith(".xaml") ? args[0].Substring(1, args[0].Length - 6) : "";
        Type type = typeof(InfoPage).Assembly.GetType("WinTT." + name);
        if (type == null || !type.IsSubclassOf(typeof(PhoneApplicationPage)))
        {
            Console.Error.WriteLine("No page at this address: " + string.Join(" ", args));
            return 1;
        }
        PhoneApplicationPage page;
        try
        {
            page = (PhoneApplicationPage)Activator.CreateInstance(type);
        }
        catch (TargetInvocationException e) when (e.InnerException is ExitException)
        {
            Console.WriteLine("The app closed.");
            return 0;
        }
        foreach (TextBlock text in page.Elements.OfType<TextBlock>())
            Console.WriteLine(text.Text);
        foreach (string label in args.Skip(1))
            page.Elements.OfType<Button>().First(button => label.Equals(button.Content)).PerformClick();
        return 0;
    }
}
