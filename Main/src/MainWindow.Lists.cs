/*
 * Builds the main window's lists and handles some device and registry plumbing. Profile names come
 * from *.P files, favourites from *.txt files and custom macros from *.M files; each becomes a
 * styled control whose events go to handlers elsewhere in MainWindow. The profile list writes a
 * Default profile when the folder has none. SetWinFormControl wires the four timers and the one
 * context menu that ListingProfiles shares across every profile box. GetDeviceRawData decodes
 * incoming report bytes into the profile and button arrays, the current profile number and the DPI
 * selection, and two helpers store and read string settings under a per-user registry key.
 */
using ColorConvert;
using HID;
using Lib;
using Microsoft.Win32;
using System;
using System.Collections;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Forms;
using System.Windows.Input;
using System.Windows.Media;
using UILib;

namespace Main
{
    public partial class MainWindow : System.Windows.Window
    {
        /// <summary>
        /// ShowWindow command values from the Win32 API: 9 restores a minimised or maximised
        /// window, and 1 shows and activates it at its normal size.
        /// </summary>
        private const int SW_RESTORE = 9;
        private const int SW_SHOWNORMAL = 1;
        private FrameworkElement m_draggedSource;

        /// <summary>
        /// Returns the handle of the window that currently has the user's input focus.
        /// </summary>
        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        private static extern IntPtr GetForegroundWindow();

        /// <summary>
        /// Writes the id of the process that owns the window into processId and returns the id of
        /// the thread that created it.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int GetWindowThreadProcessId(IntPtr handle, out int processId);

        /// <summary>
        /// Finds a top-level window by class name and/or title, returning IntPtr.Zero when none
        /// matches.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        /// <summary>
        /// Posts the show command to the window's thread and returns without waiting for that
        /// thread to act on it.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "ShowWindowAsync")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        /// <summary>
        /// Counts how many of the four button-assignment labels read exactly "Left Click" and
        /// returns that count. When the count is at most one, it also shows the warning dialog.
        /// </summary>
        private int CheckLeftButton()
        {

            int leftClicks = 0;
            if (LKEY_N.Content.ToString() == "Left Click")
            {
                leftClicks++;
            }
            if (RKEY_N.Content.ToString() == "Left Click")
            {
                leftClicks++;
            }
            if (MKEY_N.Content.ToString() == "Left Click")
            {
                leftClicks++;
            }
            if (KEY4_N.Content.ToString() == "Left Click")
            {
                leftClicks++;
            }

            // Zero or one match both raise the warning. For example, with only LKEY_N set to "Left
            // Click" the count is 1, the dialog opens, and 1 is still returned for the caller to
            // act on.
            if (leftClicks <= 1)
            {
                // The warning text is entry 128 of the first language table, so it follows the
                // loaded language rather than a fixed string.
                WarningDialog1Text.Text = HID.Language.LanguageArray[0][128];
                WarngingDialog.Visibility = Visibility.Visible;
                Dialog1.Visibility = Visibility.Visible;
                // Dialog1 is the panel the warning uses; hiding Dialog2 keeps the other panel of
                // the same overlay out of view.
                Dialog2.Visibility = Visibility.Hidden;
            }
            return leftClicks;
        }

        /// <summary>
        /// Sets the timer intervals and tick handlers and fills the shared profile context menu.
        /// Each call adds another handler to every timer and three more items to Menu, so it is
        /// meant to run once.
        /// </summary>
        private void SetWinFormControl()
        {
            // TimeSpan(days, hours, minutes, seconds, ms): this timer fires every 1 ms, MainAnime
            // every 25 ms (40 ticks a second), LightAnime every 50 ms, and LinkProgram every 1.5
            // s.
            StartListDevice.Interval = new TimeSpan(0, 0, 0, 0, 1);
            StartListDevice.Tick += StartListDevice_Tick;
            MainAnime.Interval = new TimeSpan(0, 0, 0, 0, 25);
            MainAnime.Tick += MainAnime_Tick;
            LightAnime.Interval = new TimeSpan(0, 0, 0, 0, 50);
            LightAnime.Tick += LightAnime_Tick;
            LinkProgram.Interval = new TimeSpan(0, 0, 0, 1, 500);
            LinkProgram.Tick += LinkProgram_Tick;
            // Items are not focusable, so opening the menu on a read-only profile box does not
            // take keyboard focus away from it. Focus changes on those boxes have their own
            // handler.
            Menu.Focusable = false;
            Menu.Width = 100.0;
            System.Windows.Controls.MenuItem renameItem = new System.Windows.Controls.MenuItem();
            System.Windows.Controls.MenuItem deleteItem = new System.Windows.Controls.MenuItem();
            System.Windows.Controls.MenuItem linkItem = new System.Windows.Controls.MenuItem();
            renameItem.Focusable = false;
            deleteItem.Focusable = false;
            linkItem.Focusable = false;
            renameItem.Foreground = Line000000;
            deleteItem.Foreground = Line000000;
            linkItem.Foreground = Line000000;
            renameItem.Width = 100.0;
            deleteItem.Width = renameItem.Width;
            linkItem.Width = renameItem.Width;
            renameItem.Height = 18.0;
            deleteItem.Height = renameItem.Height;
            linkItem.Height = renameItem.Height;
            renameItem.Padding = new Thickness(0.0, 0.0, 0.0, 0.0);
            deleteItem.Padding = new Thickness(0.0, 0.0, 0.0, 0.0);
            linkItem.Padding = new Thickness(0.0, 0.0, 0.0, 0.0);
            renameItem.Header = "Rename";
            deleteItem.Header = "Delete";
            linkItem.Header = "Link Program";
            renameItem.Style = (System.Windows.Style)FindResource("MenuItem_I");
            deleteItem.Style = (System.Windows.Style)FindResource("MenuItem_I");
            linkItem.Style = (System.Windows.Style)FindResource("MenuItem_I");
            // The handlers run on PreviewMouseLeftButtonUp, which fires before the menu item's own
            // click handling.
            renameItem.PreviewMouseLeftButtonUp += ProfileRename;
            deleteItem.PreviewMouseLeftButtonUp += ProfileDelete;
            linkItem.PreviewMouseLeftButtonUp += ProfileLink;
            // Items are shown in the order they are added: Link Program, Rename, then Delete.
            Menu.Items.Add(linkItem);
            Menu.Items.Add(renameItem);
            Menu.Items.Add(deleteItem);




        }

        /// <summary>
        /// Rebuilds the profile list from every *.P file under the profiles folder. If
        /// nowProfileName is given and matches a box's text, that box is focused.
        /// </summary>
        private void ListingProfiles(string nowProfileName = null)
        {
            string[] files = System.IO.Directory.GetFiles(Define.MYPROFILES, "*.P", SearchOption.AllDirectories);
            // With no profiles at all, writes Default.P and Default.B from embedded resources and
            // a Default.L of four empty lines, then scans again so the list is never empty.
            if (files.Length == 0)
            {
                File.WriteAllBytes(Define.MYPROFILES + "Default.P", global::Main.Properties.Resources.ProfileDefault);
                File.WriteAllBytes(Define.MYPROFILES + "Default.B", global::Main.Properties.Resources.ButtonDefault);
                File.WriteAllLines(Define.MYPROFILES + "Default.L", new string[4]);
                files = System.IO.Directory.GetFiles(Define.MYPROFILES, "*.P", SearchOption.AllDirectories);
            }
            ProfileList_W.Children.Clear();
            for (int i = 0; i < files.Length; i++)
            {
                System.Windows.Controls.TextBox textBox = new System.Windows.Controls.TextBox();
                textBox.Style = (System.Windows.Style)FindResource("ProfileListTextBox");
                // Only the root folder prefix and the ".P" text are removed. A file in a subfolder
                // keeps its subfolder path in the displayed name.
                textBox.Text = files[i].Replace(Define.MYPROFILES, "").Replace(".P", "");
                textBox.Width = 210.0;
                textBox.Height = 39.0;
                // Read-only keeps the box from editing on a plain click. The handlers wired below
                // react to double-click, focus changes and key presses.
                textBox.IsReadOnly = true;
                textBox.Padding = new Thickness(32.0, 0.0, 0.0, 0.0);
                textBox.Foreground = Line808080;
                textBox.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                textBox.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                textBox.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                textBox.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                textBox.FontSize = 16.0;
                textBox.MouseDoubleClick += ProfileButton_MouseDoubleClick;
                textBox.IsKeyboardFocusedChanged += ProfileButton_IsKeyboardFocusedChanged;
                textBox.KeyDown += ProfileButton_KeyDown;
                // Every profile box points to the same Menu instance built in SetWinFormControl.
                textBox.ContextMenu = Menu;
                ProfileList_W.Children.Add(textBox);
            }
            if (nowProfileName != null && ProfileList_W.Children.Count > 0)
            {
                for (int j = 0; j < ProfileList_W.Children.Count; j++)
                {
                    // Compares with exact text, so nowProfileName must be in the same form as the
                    // displayed name.
                    if (((System.Windows.Controls.TextBox)ProfileList_W.Children[j]).Text == nowProfileName)
                    {
                        ((System.Windows.Controls.TextBox)ProfileList_W.Children[j]).Focus();
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Rebuilds the favourites panel, one tile per *.txt file. Each tile is a grid with the
        /// label and a hidden close button.
        /// </summary>
        private void GetMyFaList()
        {
            string[] files = System.IO.Directory.GetFiles(Define.MYFAVORITES, "*.txt", SearchOption.AllDirectories);
            MyFaPanel.Children.Clear();
            for (int i = 0; i < files.Length; i++)
            {
                Grid grid = new Grid();
                System.Windows.Controls.Button button = new System.Windows.Controls.Button();
                System.Windows.Controls.Label label = new System.Windows.Controls.Label();
                // A favourite file holds "Type=Uri". Without an '=' there is no favourite[1], and
                // the lookup below throws. The Uri must be absolute for new Uri to accept it.
                string[] favourite = System.IO.File.ReadAllText(files[i]).Split(new char[]
                {
                    '='
                });
                // A "Macro" favourite stays only while its .M file exists under the custom folder
                // with the same name. Otherwise the favourite file and its .png are deleted and no
                // tile is added.
                if (favourite[0] == "Macro")
                {
                    if (!System.IO.File.Exists(Define.MYCUSTOM + files[i].Replace(Define.MYFAVORITES, "").Replace(".txt", "") + ".M"))
                    {
                        try
                        {
                            // Deletion errors are swallowed, so a file that cannot be removed
                            // stays in place and is checked again on the next rebuild.
                            System.IO.File.Delete(files[i]);
                        }
                        catch (Exception)
                        {
                        }
                        try
                        {
                            System.IO.File.Delete(Define.MYCUSTOM + files[i].Replace(Define.MYFAVORITES, "").Replace(".txt", "") + ".png");
                        }
                        catch (Exception)
                        {
                        }
                    }
                    else
                    {
                        label.Content = files[i].Replace(Define.MYFAVORITES, "").Replace(".txt", "");
                        // The favourite's type string goes into the label's Tag, and the text
                        // after '=' is used as the tile's background image.
                        label.Tag = favourite[0];
                        label.Width = 58.0;
                        label.Height = 80.0;
                        label.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
                        label.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                        // The 61-unit top padding on an 80-high label pushes the name to the
                        // bottom strip, under the background image.
                        label.Padding = new Thickness(2.0, 61.0, 0.0, 0.0);
                        label.Foreground = System.Windows.Media.Brushes.White;
                        LabelSet.BackGround(label, new Uri(favourite[1]));
                        label.Style = (System.Windows.Style)FindResource("FunctionStyle");
                        label.FontSize = 8.0;
                        label.MouseDown += Label_MouseDown;
                        label.GiveFeedback += Item_GiveFeedBack;
                        button.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                        button.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                        button.Height = 18.0;
                        button.Width = 18.0;
                        // The close button carries the display name in its Tag, and that name is
                        // all B_Click receives to identify the favourite.
                        button.Tag = label.Content;
                        button.Content = "";
                        button.Visibility = Visibility.Hidden;
                        button.Click += B_Click;
                        button.Style = (System.Windows.Style)FindResource("CloseButton2");
                        // Grid enter/leave events go to G_MouseEnter and G_MouseLeave, which
                        // receive the whole tile, including the hidden button.
                        grid.MouseEnter += G_MouseEnter;
                        grid.MouseLeave += G_MouseLeave;
                        grid.Children.Add(label);
                        grid.Children.Add(button);
                        MyFaPanel.Children.Add(grid);
                    }
                }
                else
                {
                    // Non-macro favourites build the same tile without the file-existence check.
                    label.Content = files[i].Replace(Define.MYFAVORITES, "").Replace(".txt", "");
                    label.Tag = favourite[0];
                    label.Width = 58.0;
                    label.Height = 80.0;
                    label.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
                    label.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                    label.Padding = new Thickness(2.0, 61.0, 0.0, 0.0);
                    label.Foreground = System.Windows.Media.Brushes.White;
                    LabelSet.BackGround(label, new Uri(favourite[1]));
                    label.Style = (System.Windows.Style)FindResource("FunctionStyle");
                    label.FontSize = 8.0;
                    label.MouseDown += Label_MouseDown;
                    label.GiveFeedback += Item_GiveFeedBack;
                    button.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                    button.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                    button.Height = 18.0;
                    button.Width = 18.0;
                    button.Tag = label.Content;
                    button.Content = "";
                    button.Visibility = Visibility.Hidden;
                    button.Click += B_Click;
                    button.Style = (System.Windows.Style)FindResource("CloseButton2");
                    grid.MouseEnter += G_MouseEnter;
                    grid.MouseLeave += G_MouseLeave;
                    grid.Children.Add(label);
                    grid.Children.Add(button);
                    MyFaPanel.Children.Add(grid);
                }
            }
        }


        /// <summary>
        /// Rebuilds the custom macro panel, one tile per *.M file, each tagged "Macro".
        /// </summary>
        private void GetMyCUList()
        {
            string[] files = System.IO.Directory.GetFiles(Define.MYCUSTOM, "*.M", SearchOption.AllDirectories);
            MyCUPanel.Children.Clear();
            for (int i = 0; i < files.Length; i++)
            {
                System.Windows.Controls.Label label = new System.Windows.Controls.Label();
                string[] lines = System.IO.File.ReadAllLines(files[i]);
                // The third-last line of a macro file is its display name and the second-last its
                // icon Uri, so each file needs at least three lines. For a five-line file,
                // lines[2] is the name and lines[3] the Uri.
                label.Content = lines[lines.Length - 3];
                label.Tag = "Macro";
                label.Width = 58.0;
                label.Height = 80.0;
                label.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
                label.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                label.Padding = new Thickness(2.0, 61.0, 0.0, 0.0);
                label.Foreground = System.Windows.Media.Brushes.White;
                LabelSet.BackGround(label, new Uri(lines[lines.Length - 2]));
                label.Style = (System.Windows.Style)FindResource("FunctionStyle");
                label.FontSize = 8.0;
                label.MouseDown += Label_MouseDown;
                label.GiveFeedback += Item_GiveFeedBack;


                System.Windows.Controls.Button button = new System.Windows.Controls.Button();
                button.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                button.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                button.Height = 18.0;
                button.Width = 18.0;
                button.Tag = label.Content;
                button.Content = "";
                button.Visibility = Visibility.Hidden;
                // Unlike favourites, the close button here goes to CUB_Click, again identified
                // only by the name in Tag.
                button.Click += CUB_Click;
                button.Style = (System.Windows.Style)FindResource("CloseButton2");
                Grid grid = new Grid();
                grid.MouseEnter += G_MouseEnter;
                grid.MouseLeave += G_MouseLeave;
                grid.Children.Add(label);
                grid.Children.Add(button);
                MyCUPanel.Children.Add(grid);
            }
        }

        /// <summary>
        /// Converts the report to bytes and forwards the first five to SetFeedBackCommand. It then
        /// decodes a report whose first byte is 4. Kind 1 is a profile/DPI change, and kind 3 is a
        /// read reply whose address is the little-endian word in bytes 2 and 3.
        /// </summary>
        private void GetDeviceRawData(ArrayList Data)
        {
            byte[] report = new byte[Data.Count];
            for (int i = 0; i < report.Length; i++)
            {
                // Convert.ToByte throws on values outside 0..255, so every ArrayList element has
                // to fit in a byte.
                report[i] = Convert.ToByte(Data[i]);
            }
            // The forward happens before any type check, so every report, whatever its kind, must
            // hold at least five bytes.
            ZalviriaCommand.SetFeedBackCommand(new byte[]
            {
                report[0],
                report[1],
                report[2],
                report[3],
                report[4]
            });
            if (report[0] == 4)
            {
                byte kind = report[1];
                if (kind != 1)
                {
                    if (kind == 3)
                    {
                        // Addresses from 49152 up map into the button arrays at address − 49152,
                        // and report[4] bytes are copied from index 5. For example, bytes 2 and 3
                        // of 16 and 192 give 16 + 192×256 = 49168, so copying starts at offset 16.
                        if (report[2] + report[3] * 256 >= 49152)
                        {
                            for (int j = 0; j < report[4]; j++)
                            {
                                this.ProfileButtonData[j + (report[2] + report[3] * 256) - 49152] = report[j + 5];
                                // The current and OLD arrays get the same bytes, so straight after
                                // a read they hold equal data.
                                this.ProfileOLDButtonData[j + (report[2] + report[3] * 256) - 49152] = report[j + 5];
                            }
                            return;
                        }
                        int address = report[2] + report[3] * 256;
                        if (address != 9728)
                        {
                            if (address != 48640)
                            {
                                return;
                            }
                            // At address 48640 the copy length comes from ProfileData[0], not from
                            // report[4], so the report must carry at least that many bytes after
                            // index 5.
                            for (int k = 0; k < this.ProfileData[0].Length; k++)
                            {
                                this.ProfileData[0][k] = report[k + 5];
                                this.ProfileOLDData[0][k] = report[k + 5];
                            }
                            // Resetting AnimeCount to 0.0 restarts whatever counts on it.
                            AnimeCount = 0.0;
                            return;
                        }
                        else
                        {
                            // Address 9728 carries only the profile number, in byte 5.
                            Define.Profile = report[5];
                        }
                    }
                }
                else
                {
                    NotifyIconObject.DisableBalloonTip();
                    // Bytes 4 and 3 are zero-based, so they are shown one-based. With report[3] =
                    // 2 and report[4] = 0 the tip reads "Profile : 1  DPI : 3", and DPI3 is
                    // checked.
                    NotifyIconObject.ShowBalloonTip("Profile : " + (report[4] + 1) + "  DPI : " + (report[3] + 1));
                    Define.Profile = report[4];
                    // DPI values above 3 check no button, but they are still stored below.
                    switch (report[3])
                    {
                        case 0:
                            DPI1.IsChecked = true;
                            break;
                        case 1:
                            DPI2.IsChecked = true;
                            break;
                        case 2:
                            DPI3.IsChecked = true;
                            break;
                        case 3:
                            DPI4.IsChecked = true;
                            break;
                    }
                    // This runs after Define.Profile is updated, so the DPI level goes into the
                    // newly selected profile before InitProfileChange applies it.
                    ProfileData[Define.Profile][Define.DPILEVEL] = report[3];
                    InitProfileChange();
                }
            }
        }
        /// <summary>
        /// Writes a string value under Define.RegistryPath in the current user's hive. It returns
        /// false when the key cannot be created or written and true otherwise.
        /// </summary>
        private bool SetRegSetting(string Key, string Value)
        {
            try
            {
                // CreateSubKey creates each missing level and opens the key; using closes it.
                using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(Define.RegistryPath))
                    rk.SetValue(Key, Value);
            }
            catch (SystemException)
            {
                return false;
            }
            return true;
        }
        /// <summary>
        /// Reads a value as a string from the same key, with "" as the fallback.
        /// </summary>
        private string GetRegSetting(string Key)
        {
            // "" is also what the caller gets when the stored value is itself an empty string, so
            // the two cases look the same.
            string result = "";
            try
            {
                // Reading also creates the key path, so a first read on a clean profile leaves
                // empty keys behind.
                // For a missing value, GetValue returns null and ToString then throws a
                // NullReferenceException. That is a SystemException, so the caller gets "".
                using (RegistryKey rk = Registry.CurrentUser.CreateSubKey(Define.RegistryPath))
                    result = rk.GetValue(Key).ToString();
            }
            catch (SystemException)
            {
                return "";
            }
            return result;
        }
    }
}
