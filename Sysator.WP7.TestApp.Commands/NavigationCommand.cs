/*
 * Opens the parameter's text in the phone's web browser, and is enabled only when that text parses
 * as an absolute URI.
 */
using System;
using System.Windows.Input;
using Microsoft.Phone.Tasks;
using System.Windows;

namespace Sysator.WP7.TestApp.Commands
{
    public class NavigationCommand : ICommand
    {
        public bool CanExecute(object parameter)
        {
            if (parameter == null)
                return false;
            // A relative string such as "page.xaml" fails here, so the command stays disabled.
            return Uri.TryCreate(parameter.ToString(), UriKind.Absolute, out _);
        }

        public event EventHandler CanExecuteChanged;

        public void Execute(object parameter)
        {
            var task = new WebBrowserTask();
            // Assumes CanExecute has already accepted the parameter.
            task.Uri = new Uri(parameter.ToString());
            task.Show();
        }
    }
}
