using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;

namespace WpfApp
{
    public static class PublicApi
    {
        // A modal window, owned by hwndParent, telling that the licence has expired: 1 when OK closed it, else 0
        public static int ShowExpiredTips(IntPtr hwndParent)
        {
            Window wnd = new Window
            {
                Title = "License expired",
                SizeToContent = SizeToContent.WidthAndHeight,
                ResizeMode = ResizeMode.NoResize,
                WindowStartupLocation = WindowStartupLocation.CenterOwner
            };
            Button btnOk = new Button { Content = "OK", IsDefault = true, Width = 80, Margin = new Thickness(0, 12, 0, 0), HorizontalAlignment = HorizontalAlignment.Right };
            btnOk.Click += (sender, e) => wnd.DialogResult = true;
            StackPanel panel = new StackPanel { Margin = new Thickness(16) };
            panel.Children.Add(new TextBlock { Text = "Your license has expired." });
            panel.Children.Add(btnOk);
            wnd.Content = panel;
            new WindowInteropHelper(wnd).Owner = hwndParent;
            return wnd.ShowDialog() == true ? 1 : 0;
        }
    }
}
