using System;
using System.Drawing;
using System.Reflection;
using System.Windows;
using System.Windows.Forms;

namespace Main
{
    /// <summary>
    /// The tray icon. Closing the window only hides it, so the tray menu is where the program
    /// ends.
    /// </summary>
    public static class NotifyIconObject
    {
        private static NotifyIcon notifyIcon;

        public static void StartNotifyIcon(Window window)
        {
            notifyIcon = new NotifyIcon();
            notifyIcon.Icon = Icon.ExtractAssociatedIcon(Assembly.GetEntryAssembly().Location);
            notifyIcon.Text = Define.Product;
            notifyIcon.DoubleClick += (sender, e) =>
            {
                window.Show();
                window.WindowState = WindowState.Normal;
                window.Activate();
            };
            notifyIcon.ContextMenuStrip = new ContextMenuStrip();
            // LanguageCom_SelectionChanged starts the icon again after every language change, so
            // the menu takes the current language's text.
            notifyIcon.ContextMenuStrip.Items.Add(HID.Language.LanguageArray[0][54], null, (sender, e) =>
            {
                CloseNotifyIcon();
                System.Windows.Application.Current.Shutdown();
            });
            notifyIcon.Visible = true;
        }

        public static void CloseNotifyIcon()
        {
            if (notifyIcon != null)
            {
                notifyIcon.Visible = false;
                notifyIcon.Dispose();
                notifyIcon = null;
            }
        }

        public static void ShowBalloonTip(string text)
        {
            if (notifyIcon != null)
            {
                notifyIcon.ShowBalloonTip(3000, Define.Product, text, ToolTipIcon.None);
            }
        }

        /// <summary>
        /// Hides a balloon that is still showing: hiding the icon takes its balloon with it.
        /// </summary>
        public static void DisableBalloonTip()
        {
            if (notifyIcon != null)
            {
                notifyIcon.Visible = false;
                notifyIcon.Visible = true;
            }
        }
    }
}
