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
        private const int SW_RESTORE = 9;
        private const int SW_SHOWNORMAL = 1;
        private FrameworkElement m_draggedSource;

        [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
        private static extern IntPtr GetForegroundWindow();

        [DllImport("user32.dll", CharSet = CharSet.Auto, SetLastError = true)]
        private static extern int GetWindowThreadProcessId(IntPtr handle, out int processId);

        [DllImport("user32.dll", EntryPoint = "FindWindow")]
        public static extern IntPtr FindWindow(string lpClassName, string lpWindowName);

        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        public static extern bool SetForegroundWindow(IntPtr hWnd);

        [DllImport("user32.dll", EntryPoint = "ShowWindowAsync")]
        private static extern bool ShowWindowAsync(IntPtr hWnd, int nCmdShow);

        private int CheckLeftButton()
        {

            int num = 0;
            // Buttons are matched by their displayed caption, so renaming the "Left Click" text
            // breaks this count.
            if (LKEY_N.Content.ToString() == "Left Click")
            {
                num++;
            }
            if (RKEY_N.Content.ToString() == "Left Click")
            {
                num++;
            }
            if (MKEY_N.Content.ToString() == "Left Click")
            {
                num++;
            }
            if (KEY4_N.Content.ToString() == "Left Click")
            {
                num++;
            }

            // A warning appears when at most one button keeps Left Click. The count is still
            // returned so the caller can decide whether to proceed.
            if (num <= 1)
            {
                WarningDialog1Text.Text = HID.Language.LanguageArray[0][128];
                WarngingDialog.Visibility = Visibility.Visible;
                Dialog1.Visibility = Visibility.Visible;
                Dialog2.Visibility = Visibility.Hidden;
            }
            return num;
        }

        private void SetWinFormControl()
        {
            // Intervals are 1 ms, 25 ms, 50 ms and 1.5 s.
            StartListDevice.Interval = new TimeSpan(0, 0, 0, 0, 1);
            StartListDevice.Tick += StartListDevice_Tick;
            MainAnime.Interval = new TimeSpan(0, 0, 0, 0, 25);
            MainAnime.Tick += MainAnime_Tick;
            LightAnime.Interval = new TimeSpan(0, 0, 0, 0, 50);
            LightAnime.Tick += LightAnime_Tick;
            LinkProgram.Interval = new TimeSpan(0, 0, 0, 1, 500);
            LinkProgram.Tick += LinkProgram_Tick;
            Menu.Focusable = false;
            Menu.Width = 100.0;
            System.Windows.Controls.MenuItem menuItem = new System.Windows.Controls.MenuItem();
            System.Windows.Controls.MenuItem menuItem2 = new System.Windows.Controls.MenuItem();
            System.Windows.Controls.MenuItem menuItem3 = new System.Windows.Controls.MenuItem();
            menuItem.Focusable = false;
            menuItem2.Focusable = false;
            menuItem3.Focusable = false;
            menuItem.Foreground = (System.Windows.Media.Brush)Line000000;
            menuItem2.Foreground = (System.Windows.Media.Brush)Line000000;
            menuItem3.Foreground = (System.Windows.Media.Brush)Line000000;
            menuItem.Width = 100.0;
            menuItem2.Width = menuItem.Width;
            menuItem3.Width = menuItem.Width;
            menuItem.Height = 18.0;
            menuItem2.Height = menuItem.Height;
            menuItem3.Height = menuItem.Height;
            menuItem.Padding = new Thickness(0.0, 0.0, 0.0, 0.0);
            menuItem2.Padding = new Thickness(0.0, 0.0, 0.0, 0.0);
            menuItem3.Padding = new Thickness(0.0, 0.0, 0.0, 0.0);
            menuItem.Header = "Rename";
            menuItem2.Header = "Delete";
            menuItem3.Header = "Link Program";
            menuItem.Style = (System.Windows.Style)FindResource("MenuItem_I");
            menuItem2.Style = (System.Windows.Style)FindResource("MenuItem_I");
            menuItem3.Style = (System.Windows.Style)FindResource("MenuItem_I");
            menuItem.PreviewMouseLeftButtonUp += ProfileRename;
            menuItem2.PreviewMouseLeftButtonUp += ProfileDelete;
            menuItem3.PreviewMouseLeftButtonUp += ProfileLink;
            // Items appear in the order they are added: Link Program, Rename, Delete.
            Menu.Items.Add(menuItem3);
            Menu.Items.Add(menuItem);
            Menu.Items.Add(menuItem2);




        }

        private void ListingProfiles(string nowProfileName = null)
        {
            // Profile names come from the .P files. Define.MYPROFILES is concatenated directly
            // with file names, so it must end with a path separator.
            string[] files = System.IO.Directory.GetFiles(Define.MYPROFILES, "*.P", SearchOption.AllDirectories);
            // With no profiles on disk, a default set is recreated: the .P and .B files from
            // embedded resources and a .L file of four empty lines.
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
                textBox.Text = files[i].Replace(Define.MYPROFILES, "").Replace(".P", "");
                textBox.Width = 210.0;
                textBox.Height = 39.0;
                textBox.IsReadOnly = true;
                textBox.Padding = new Thickness(32.0, 0.0, 0.0, 0.0);
                textBox.Foreground = (System.Windows.Media.Brush)Line808080;
                textBox.HorizontalAlignment = System.Windows.HorizontalAlignment.Left;
                textBox.VerticalAlignment = System.Windows.VerticalAlignment.Center;
                textBox.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Left;
                textBox.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                textBox.FontSize = 16.0;
                textBox.MouseDoubleClick += ProfileButton_MouseDoubleClick;
                textBox.IsKeyboardFocusedChanged += ProfileButton_IsKeyboardFocusedChanged;
                textBox.KeyDown += ProfileButton_KeyDown;
                // Every profile box shares the single Menu built in SetWinFormControl.
                textBox.ContextMenu = Menu;
                ProfileList_W.Children.Add(textBox);
            }
            // This focuses the first box whose name matches exactly. If nothing matches, no box
            // gets focus.
            if (nowProfileName != null && ProfileList_W.Children.Count > 0)
            {
                for (int j = 0; j < ProfileList_W.Children.Count; j++)
                {
                    if (((System.Windows.Controls.TextBox)ProfileList_W.Children[j]).Text == nowProfileName)
                    {
                        ((System.Windows.Controls.TextBox)ProfileList_W.Children[j]).Focus();
                        return;
                    }
                }
            }
        }

        private void GetMyFaList()
        {
            string[] files = System.IO.Directory.GetFiles(Define.MYFAVORITES, "*.txt", SearchOption.AllDirectories);
            MyFaPanel.Children.Clear();
            for (int i = 0; i < files.Length; i++)
            {
                Grid grid = new Grid();
                System.Windows.Controls.Button button = new System.Windows.Controls.Button();
                System.Windows.Controls.Label label = new System.Windows.Controls.Label();
                // A favourite file holds "Type=Uri". Without an '=' there is no array[1], and the
                // lookup below throws. The Uri must be absolute for new Uri to accept it.
                string[] array = System.IO.File.ReadAllText(files[i]).Split(new char[]
                {
                    '='
                });
                // A Macro favourite is shown only while its .M file exists in MYCUSTOM. Otherwise
                // the favourite file and the matching .png are deleted and no tile is added.
                if (array[0] == "Macro")
                {
                    if (!System.IO.File.Exists(Define.MYCUSTOM + files[i].Replace(Define.MYFAVORITES, "").Replace(".txt", "") + ".M"))
                    {
                        // Delete failures are swallowed so that one locked file does not stop the
                        // rest of the list from loading.
                        try
                        {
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
                        label.Tag = array[0];
                        label.Width = 58.0;
                        label.Height = 80.0;
                        label.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
                        label.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                        label.Padding = new Thickness(2.0, 61.0, 0.0, 0.0);
                        label.Foreground = System.Windows.Media.Brushes.White;
                        LabelSet.BackGround(label, new Uri(array[1]));
                        label.Style = (System.Windows.Style)FindResource("FunctionStyle");
                        label.FontSize = 8.0;
                        label.MouseDown += Label_MouseDown;
                        label.GiveFeedback += Item_GiveFeedBack;
                        button.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
                        button.VerticalAlignment = System.Windows.VerticalAlignment.Top;
                        button.Height = 18.0;
                        button.Width = 18.0;
                        // The close button carries the tile name in Tag, so the click handler can
                        // locate the files.
                        button.Tag = label.Content;
                        button.Content = "";
                        // The close button starts hidden. The grid's enter and leave handlers are
                        // attached to the same grid.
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
                else
                {
                    label.Content = files[i].Replace(Define.MYFAVORITES, "").Replace(".txt", "");
                    label.Tag = array[0];
                    label.Width = 58.0;
                    label.Height = 80.0;
                    label.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
                    label.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                    label.Padding = new Thickness(2.0, 61.0, 0.0, 0.0);
                    label.Foreground = System.Windows.Media.Brushes.White;
                    LabelSet.BackGround(label, new Uri(array[1]));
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


        private void GetMyCUList()
        {
            string[] files = System.IO.Directory.GetFiles(Define.MYCUSTOM, "*.M", SearchOption.AllDirectories);
            MyCUPanel.Children.Clear();
            for (int i = 0; i < files.Length; i++)
            {
                System.Windows.Controls.Label label = new System.Windows.Controls.Label();
                string[] array = System.IO.File.ReadAllLines(files[i]);
                // A custom macro file stores its display name on the third-to-last line and its
                // image Uri on the second-to-last line. Files with fewer than three lines throw
                // here.
                label.Content = array[array.Length - 3];
                label.Tag = "Macro";
                label.Width = 58.0;
                label.Height = 80.0;
                label.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
                label.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                label.Padding = new Thickness(2.0, 61.0, 0.0, 0.0);
                label.Foreground = System.Windows.Media.Brushes.White;
                LabelSet.BackGround(label, new Uri(array[array.Length - 2]));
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
                // Custom tiles use CUB_Click rather than B_Click, so deleting one goes through the
                // custom-macro handler.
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

        private void GetDeviceRawData(ArrayList Data)
        {
            byte[] array = new byte[Data.Count];
            for (int i = 0; i < array.Length; i++)
            {
                array[i] = Convert.ToByte(Data[i]);
            }
            // The first five bytes are forwarded before any branching, so Data must have at least
            // five entries. Convert.ToByte throws if an entry is outside 0 to 255.
            ZalviriaCommand.SetFeedBackCommand(new byte[]
            {
                array[0],
                array[1],
                array[2],
                array[3],
                array[4]
            });
            // Only reports whose first byte is 4 are handled. Byte 1 selects the kind: 1 is a
            // profile/DPI change and 3 is a memory read.
            if (array[0] == 4)
            {
                byte b = array[1];
                if (b != 1)
                {
                    if (b == 3)
                    {
                        // The address is little-endian in bytes 2 and 3. Addresses from 49152 up
                        // are written into the button buffers at address minus 49152, so bytes
                        // 0x10, 0xC0 give 16 + 192*256 = 49168, which is offset 16. Byte 4 is the
                        // payload length and the payload starts at byte 5.
                        if (array[2] + array[3] * 256 >= 49152)
                        {
                            for (int j = 0; j < (int)array[4]; j++)
                            {
                                // The working copy and the OLD copy get the same bytes, so the two
                                // buffers match after a device read.
                                this.ProfileButtonData[j + (int)(array[2] + array[3] * 256) - 49152] = array[j + 5];
                                this.ProfileOLDButtonData[j + (int)(array[2] + array[3] * 256) - 49152] = array[j + 5];
                            }
                            return;
                        }
                        int num = (int)(array[2] + array[3] * 256);
                        // Only two other addresses are handled, and any other address is ignored.
                        // 9728 holds the active profile index in byte 5. 48640 fills all of
                        // ProfileData[0].
                        if (num != 9728)
                        {
                            if (num != 48640)
                            {
                                return;
                            }
                            // This copies ProfileData[0].Length bytes from byte 5 onward. Data
                            // must hold at least that many plus five entries, or the read goes out
                            // of range.
                            for (int k = 0; k < this.ProfileData[0].Length; k++)
                            {
                                this.ProfileData[0][k] = array[k + 5];
                                this.ProfileOLDData[0][k] = array[k + 5];
                            }
                            // Resetting AnimeCount to zero restarts the counter, which is capped
                            // by AnimeMaxCount (75).
                            AnimeCount = 0.0;
                            return;
                        }
                        else
                        {
                            Define.Profile = array[5];
                        }
                    }
                }
                else
                {
                    NotifyIconObject.DisableBalloonTip();
                    string str = "Profile : ";
                    // The device sends zero-based indices and the balloon shows them one-based.
                    // Profile byte 0 and DPI byte 2 display as "Profile : 1  DPI : 3".
                    int num2 = (int)(array[4] + 1);
                    string str2 = num2.ToString();
                    string str3 = "  DPI : ";
                    num2 = (int)(array[3] + 1);
                    NotifyIconObject.ShowBalloonTip(str + str2 + str3 + num2.ToString());
                    Define.Profile = array[4];
                    switch (array[3])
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
                    // The raw zero-based DPI level is stored into the newly selected profile
                    // before InitProfileChange runs.
                    ProfileData[(int)Define.Profile][Define.DPILEVEL] = array[3];
                    InitProfileChange();
                }
            }
        }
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
                // Any registry failure is reported as false instead of throwing.
                return false;
            }
            return true;
        }
        private string GetRegSetting(string Key)
        {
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
