// Stand-in for the Windows Phone 7 platform (Silverlight and the phone SDK), a host that is not
// rebuilt here: just the members that WinTT, its example and its tests call. A page's view is read
// from its XAML, and a task that would open another part of the phone writes one line to standard
// output naming what the phone would open.
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Xml.Linq;

namespace System.Windows
{
    public class RoutedEventArgs : EventArgs
    {
    }
}

namespace System.Windows.Controls
{
    public class TextBlock
    {
        public string Text { get; set; }
    }

    public class Button
    {
        public object Content { get; set; }

        public event EventHandler<RoutedEventArgs> Click;

        /// <summary>Raises Click as a tap on the button does.</summary>
        public void PerformClick()
        {
            Click?.Invoke(this, new RoutedEventArgs());
        }
    }
}

namespace Microsoft.Phone.Controls
{
    public class PhoneApplicationPage
    {
        private static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        /// <summary>The TextBlocks and Buttons of the view, in document order.</summary>
        public List<object> Elements { get; } = new List<object>();

        /// <summary>
        /// Loads the view embedded under the page's class name: makes each TextBlock and Button,
        /// sets the page's field named by its x:Name and hooks its Click to the page's method.
        /// </summary>
        protected void InitializeComponent()
        {
            Type page = GetType();
            using (Stream view = page.Assembly.GetManifestResourceStream(page.Name))
            {
                foreach (XElement element in XDocument.Load(view).Root.Descendants())
                {
                    object control;
                    if (element.Name.LocalName == "TextBlock")
                    {
                        control = new TextBlock { Text = (string)element.Attribute("Text") };
                    }
                    else if (element.Name.LocalName == "Button")
                    {
                        var button = new Button { Content = (string)element.Attribute("Content") };
                        string click = (string)element.Attribute("Click");
                        if (click != null)
                            button.Click += (EventHandler<RoutedEventArgs>)Delegate.CreateDelegate(typeof(EventHandler<RoutedEventArgs>), this, click);
                        control = button;
                    }
                    else
                    {
                        continue;
                    }
                    Elements.Add(control);
                    string name = (string)element.Attribute(Xaml + "Name");
                    if (name != null)
                        page.GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).SetValue(this, control);
                }
            }
        }
    }
}

namespace Microsoft.Phone.Tasks
{
    public enum ConnectionSettingsType
    {
        Bluetooth
    }

    public class WebBrowserTask
    {
        public Uri Uri { get; set; }

        public void Show()
        {
            Console.WriteLine("WebBrowserTask: " + Uri);
        }
    }

    public class ConnectionSettingsTask
    {
        public ConnectionSettingsType ConnectionSettingsType { get; set; }

        public void Show()
        {
            Console.WriteLine("ConnectionSettingsTask: " + ConnectionSettingsType);
        }
    }
}
