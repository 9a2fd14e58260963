/*
 * Runs a WPF window that finds a HID device, reads its data in the background, previews the logo
 * light and records keyboard and mouse macros. A Win32 hook, WndProc, starts the StartListDevice
 * poll on device changes. Each poll lists devices and, for a new device, either launches the
 * firmware updater or starts the ReadData worker, whose completion starts the LightAnime and
 * LinkProgram timers. WM_INPUT reports from a matching device go to GetDeviceRawData, while key or
 * button events over the recording area become tiles in CUS_PANEL, each a Grid whose RadioButton
 * Tag holds the step as text that ListCUS_KEYICON can rebuild. A later launch sends WM_USERCHANGED
 * to the window handle saved with SetRegSetting and exits, so the first window shows itself
 * instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Resources;
using System.Runtime.InteropServices.ComTypes;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Resources;
using System.Windows;
using System.Windows.Media;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using System.Threading;

//===================================================
//LIBRARY
//===================================================
using Lib;
using HID;
using UILib;
using System.Windows.Interop;
using System.Runtime.CompilerServices;

namespace Main
{
    //===================================================
    //Main Window
    //===================================================
    public partial class MainWindow : Window
    {
        #region Arrays and Strings

        //===================================================
        //Control
        //===================================================
        SolidColorBrush LightColor = new SolidColorBrush(Color.FromRgb(255, 0, 0));
        SolidColorBrush LineA0A0A0 = new SolidColorBrush(Color.FromRgb(160, 160, 160));
        SolidColorBrush Line808080 = new SolidColorBrush(Color.FromRgb(128, 128, 128));
        SolidColorBrush LineFF0000 = new SolidColorBrush(Color.FromRgb(255, 0, 0));
        SolidColorBrush Line000000 = new SolidColorBrush(Color.FromRgb(0, 0, 0));
        /// <summary>
        /// Polls the HID device list. Its tick stops it and sets later intervals to three seconds;
        /// it is restarted by WndProc on a device-node change, by Window_Loaded and by the
        /// firmware-update branch, but not after a tick that finds the same nonzero count or no
        /// device.
        /// </summary>
        DispatcherTimer StartListDevice = new DispatcherTimer();
        /// <summary>
        /// Drives the fade-in of AnimeArea, one step of 1/AnimeMaxCount opacity per tick.
        /// </summary>
        DispatcherTimer MainAnime = new DispatcherTimer();
        /// <summary>
        /// Colors LightArea from the current profile's LOGOLED byte; it is started only in
        /// ReadProgressComplete, after the device data has been read, since its tick indexes
        /// ProfileData.
        /// </summary>
        DispatcherTimer LightAnime = new DispatcherTimer();
        /// <summary>
        /// Runs LinkFunction on each tick, once the device data has been read.
        /// </summary>
        DispatcherTimer LinkProgram = new DispatcherTimer();
        /// <summary>
        /// Result of HIDFunction.ListForHidDevice, an array of lists: the count of ListDevice[0] is
        /// taken as the number of devices, its first entry is passed to the read calls, and the
        /// first entries of indexes 3, 4 and 5 decide whether the firmware updater runs.
        /// </summary>
        ArrayList[] ListDevice;
        String FocusedProfileName = "";
        String CurrentApp = "";
        String NowApp = "";
        /// <summary>
        /// True while LightCount is falling; set when LightCount passes 30 and cleared when it
        /// reaches 0.
        /// </summary>
        bool LightFading;
        /// <summary>
        /// LightCount is the phase of the light preview, stepped once per LightAnime tick and
        /// bouncing between 0 and 31. AnimeCount counts MainAnime ticks up to AnimeMaxCount.
        /// </summary>
        Double LightCount = 0,AnimeCount = 0;
        /// <summary>
        /// Index in CUS_PANEL of the delay tile the time editor works on, set by MDelayEdit_Click.
        /// </summary>
        int TimeDelayItemAddress;
        /// <summary>
        /// Reads device data off the UI thread; StartListDevice_Tick replaces it with a new worker
        /// for each device it treats as new.
        /// </summary>
        BackgroundWorker ReadData = new BackgroundWorker();
        ContextMenu Menu = new ContextMenu();

        //===================================================
        //Profile
        //===================================================
        Byte[][] ProfileData = new Byte[4][];
        /// <summary>
        /// ProfileData and this array are jagged with four slots each; an inner array stays null
        /// until one is assigned, and LightAnime_Tick reads ProfileData[Define.Profile].
        /// </summary>
        Byte[][] ProfileOLDData = new Byte[4][];
        /// <summary>
        /// Four blocks of 2048 bytes, 8192 in all.
        /// </summary>
        Byte[] ProfileButtonData = new Byte[4 * 2048];
        Byte[] ProfileOLDButtonData = new Byte[4 * 2048];

        //===================================================
        //RawInput
        //===================================================
        const int WM_USERCHANGED = 0x54;
        /// <summary>
        /// Device count from the last listing; StartListDevice_Tick compares against it to skip a
        /// listing that found the same nonzero count.
        /// </summary>
        int DeviceCount = 0;
        /// <summary>
        /// Pointer position relative to the window, updated on every mouse move and checked before
        /// DragMove.
        /// </summary>
        Point WindowMouseXY;

        //===================================================
        //SendMessage
        //===================================================
        [System.Runtime.InteropServices.DllImport("user32.dll", EntryPoint = "SendMessage")]
        public static extern long SendMessage(nint hWnd, UInt32 Msg, UInt32 wParam, UInt32 lParam);
        
        //===================================================
        //APP Mouse
        //===================================================
        static Macro.Macrox KeyData;
        /// <summary>
        /// MainAnime_Tick adds 1/75 to AnimeArea.Opacity per tick, so the fade reaches 1 on the
        /// 75th tick and the timer stops.
        /// </summary>
        const Double AnimeMaxCount = 75;
        #endregion
       
        //===================================================
        //Create CUS PANEL BUTTON
        //===================================================
        Grid CreateCUS_KEYICON(String Key, Byte UPDOWN, bool MorK, String Data)
        {
            // Builds one step tile for CUS_PANEL: a 50 by 50 Grid holding a RadioButton that shows
            // the label and keeps the step string in its Tag, plus a hidden close button. UPDOWN 2
            // makes a delay tile, 1 a key-up tile and 0 a key-down tile, as WndProc passes 1 for
            // "Key up" and 0 for "Key down"; MorK picks the mouse look over the keyboard look.
            Grid G2 = new Grid { Width = 50, Height = 50 };
            G2.MouseEnter += new MouseEventHandler(G_MouseEnter);
            G2.MouseLeave += new MouseEventHandler(G_MouseLeave);

            RadioButton R1 = new RadioButton();
            R1.Content = Key;
            R1.Width = 50;
            R1.Height = 50;

            R1.Style = ((Style)FindResource("CUS_KEY"));
            R1.Foreground = Brushes.White;
            R1.FontSize = 12;

            // A press on the tile opens the delay editor through MDelayEdit_Click, for this tile
            // or for the delay tile before it.
            R1.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(MDelayEdit_Click);

            // For delay tiles Key is the delay in milliseconds as text; Convert.ToInt32 below
            // throws on anything non-numeric, and the try block in WndProc catches that.
            if (UPDOWN == 2)
            {
                // The label and the Tag are capped at the editor's maximum. "12000" shows
                // "10000\nms" and the Tag reads "Delay,10000ms".
                if (Convert.ToInt32(Key) > 10000)
                {
                    Key = "10000";
                    Data = "Delay,10000ms";
                }
                R1.Content = Key + "\nms";
                R1.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
                R1.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                R1.Tag = Data;
                LabelSet.BackGround(R1, new System.Uri("pack://application:,,,/Resources/Share/CUSTOM/DBG1-1.png"));
            }
            else
            {
                // Mouse tiles center the label and push it down with 30 units of top padding,
                // keyboard tiles center it both ways. The image pairs match those ListCUS_KEYICON
                // picks for the same action, so a recorded tile and one rebuilt from its Tag look
                // alike.
                if (MorK)
                {
                    R1.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
                    R1.Padding = new System.Windows.Thickness(0, 30, 0, 0);
                    if (UPDOWN == 1)
                    {
                        R1.Tag = Data;
                        LabelSet.BackGround(R1, new System.Uri("pack://application:,,,/Resources/Share/CUSTOM/MBG-1-1.png"));
                    }
                    else
                    {
                        R1.Tag = Data;
                        LabelSet.BackGround(R1, new System.Uri("pack://application:,,,/Resources/Share/CUSTOM/MBG-1-2.png"));
                    }
                }
                else
                {
                    R1.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
                    R1.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                    if (UPDOWN == 1)
                    {
                        R1.Tag = Data;
                        LabelSet.BackGround(R1, new System.Uri("pack://application:,,,/Resources/Share/CUSTOM/KBG-1-1.png"));
                    }
                    else
                    {
                        R1.Tag = Data;
                        LabelSet.BackGround(R1, new System.Uri("pack://application:,,,/Resources/Share/CUSTOM/KBG-1-2.png"));
                    }
                }
            }

            // The close button stays hidden; COMMAND_Click removes this Grid from CUS_PANEL when
            // it is clicked, and relies on the Grid being the button's Parent.
            Button B2 = new Button();
            B2.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
            B2.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            B2.Height = 18;
            B2.Width = 18;
            B2.Content = "";
            B2.Visibility = System.Windows.Visibility.Hidden;
            B2.Click += new RoutedEventHandler(COMMAND_Click);

            B2.Style = ((Style)FindResource("CloseButton2"));

            G2.Children.Add(R1);
            G2.Children.Add(B2);

            return G2;
        }

        /// <summary>
        /// This rebuilds a tile from a stored string, either "Delay,&lt;n&gt;ms" or
        /// "Button,Action,Kcode,VisualKcode". Any other string with fewer than four fields throws
        /// at split[3].
        /// </summary>
        Grid ListCUS_KEYICON(String Data)
        {
            String Key = "";
            Grid G2 = new Grid();
            G2.Width = 50;
            G2.Height = 50;

            G2.MouseEnter += new MouseEventHandler(G_MouseEnter);
            G2.MouseLeave += new MouseEventHandler(G_MouseLeave);

            RadioButton R2 = new RadioButton();
            R2.Width = 50;
            R2.Height = 50;

            R2.Style = ((Style)FindResource("CUS_KEY"));
            R2.Foreground = Brushes.White;
            R2.FontSize = 12;
            // Here the Tag is the stored string itself, and the label and look are derived from
            // its fields below.
            R2.Tag = Data;

            R2.PreviewMouseLeftButtonDown += new MouseButtonEventHandler(MDelayEdit_Click);

            String[] split = Data.Split(',');
            // Five fields means the key itself was a comma, which split into two empty fields. The
            // comma goes back into split[0] and the other fields move down, so split[3] holds the
            // final value.
            if (split.Length == 5)
            {
                split[0] = ",";
                split[1] = split[2];
                split[2] = split[3];
                split[3] = split[4];
            }

            // Button names map to the same short labels WndProc gives recorded mouse steps; any
            // other name, such as a key name, is shown as it stands.
            if (split[0] == "Left Click")
            {
                Key = "L";
            }
            else if (split[0] == "Right Click")
            {
                Key = "R";
            }
            else if (split[0] == "Scroll Click")
            {
                Key = "M";
            }
            else if (split[0] == "Forward")
            {
                Key = "5";
            }
            else if (split[0] == "Backward")
            {
                Key = "4";
            }
            else if (split[0] == "Scroll Up")
            {
                Key = "UP";
            }
            else if (split[0] == "Scroll Down")
            {
                Key = "DOWN";
            }
            else
            {
                Key = split[0];
            }

            // Delay tiles show the number above "ms": "Delay,250ms" shows 250 and ms on two lines,
            // and the Tag is rebuilt as "Delay,250ms".
            if (split[0] == "Delay")
            {
                R2.Content = split[1].Replace("ms", "") + "\nms";
                R2.Tag = "Delay," + split[1];
                R2.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
                R2.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                LabelSet.BackGround(R2, new System.Uri("pack://application:,,,/Resources/Share/CUSTOM/DBG1-1.png"));
            }
            else
            {
                // The fourth field picks the look: below 300 gives the keyboard style, 300 or more
                // the mouse style. For example "X,Key up,5,120" gives a centered keyboard tile
                // labelled X with the KBG-1-1 image. An action other than "Key down" or "Key up"
                // leaves the label empty.
                if (Convert.ToInt32(split[3]) < 300)
                {
                    R2.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
                    R2.VerticalContentAlignment = System.Windows.VerticalAlignment.Center;
                    if (split[1] == "Key down")
                    {
                        R2.Content = Key;
                        LabelSet.BackGround(R2, new System.Uri("pack://application:,,,/Resources/Share/CUSTOM/KBG-1-2.png"));
                    }
                    else if (split[1] == "Key up")
                    {
                        R2.Content = Key;
                        LabelSet.BackGround(R2, new System.Uri("pack://application:,,,/Resources/Share/CUSTOM/KBG-1-1.png"));
                    }

                }
                else
                {
                    R2.HorizontalContentAlignment = System.Windows.HorizontalAlignment.Center;
                    R2.Padding = new System.Windows.Thickness(0, 30, 0, 0);
                    if (split[1] == "Key down")
                    {
                        R2.Content = Key;
                        LabelSet.BackGround(R2, new System.Uri("pack://application:,,,/Resources/Share/CUSTOM/MBG-1-2.png"));
                    }
                    else if (split[1] == "Key up")
                    {
                        R2.Content = Key;
                        LabelSet.BackGround(R2, new System.Uri("pack://application:,,,/Resources/Share/CUSTOM/MBG-1-1.png"));
                    }
                }
            }


            Button B2 = new Button();
            B2.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
            B2.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            B2.Height = 18;
            B2.Width = 18;
            B2.Content = "";
            B2.Visibility = System.Windows.Visibility.Hidden;
            B2.Click += new RoutedEventHandler(COMMAND_Click);

            B2.Style = ((Style)FindResource("CloseButton2"));

            G2.Children.Add(R2);
            G2.Children.Add(B2);
            return G2;
        }

        //===================================================
        //Hook Raw Input
        //===================================================
        private IntPtr WndProc(IntPtr hwnd, int Msg, IntPtr wParam, IntPtr lParam, ref bool handled)
        {
            // Message hook installed in Window_Loaded. Device-change messages start the device
            // poll, WM_INPUT feeds device reports and macro recording, and WM_USERCHANGED, sent by
            // a second instance, shows this window.
            uint NameSize = 0;
            switch (Msg)
            {
                // 0x0219 is WM_DEVICECHANGE and 0x0007 is DBT_DEVNODES_CHANGED; the poll is
                // started only when it is not already running, so a burst of such messages before
                // the next tick leads to one listing.
                case 0x0219:
                    int DeviceEvent = wParam.ToInt32();
                    if (DeviceEvent == 0x0007)
                    {
                        if (!StartListDevice.IsEnabled)
                        {
                            StartListDevice.Start();
                        }
                    }

                    break;
                // RawData is the parsed report: RawData[0][2] is passed as the device handle to
                // GetRawInputDeviceInfo, RawData[0][1] selects the kind of report, and
                // DeviceID.GetDeviceRawInputPID receives each report first.
                case Rawinput.WM_INPUT:
                    ArrayList[] RawData = Rawinput.GetRawData(lParam);
                    DeviceID.GetDeviceRawInputPID(RawData);

                    // The first call, with a null buffer, only fills NameSize with the size
                    // needed. The second call fills a buffer of that size, which is freed as soon
                    // as the name is copied out.
                    Rawinput.GetRawInputDeviceInfo((IntPtr)RawData[0][2], Rawinput.RIDI_DEVICENAME, IntPtr.Zero, ref NameSize);
                    IntPtr dev = Marshal.AllocHGlobal((int)NameSize);
                    Rawinput.GetRawInputDeviceInfo((IntPtr)RawData[0][2], Rawinput.RIDI_DEVICENAME, dev, ref NameSize);

                    String DeviceName = Marshal.PtrToStringAnsi(dev);
                    Marshal.FreeHGlobal(dev);
                    // Only devices whose name holds both substrings pass their report data,
                    // RawData[3], to GetDeviceRawData, and only when RawData[0][1] is 2.
                    if (DeviceName.Contains("_12CF") && DeviceName.Contains("_0C02"))
                    {
                        switch (Convert.ToInt32(RawData[0][1]))
                        {
                            case 0x0002:
                                GetDeviceRawData(RawData[3]);
                                break;
                        }
                    }
                    if (Msg == Rawinput.WM_INPUT)
                    {
                        // Recording happens only while the pointer is over mouse_CUS or CUS_Grid;
                        // each accepted key or button event becomes one tile, plus an optional
                        // delay tile, in CUS_PANEL.
                        if (mouse_CUS.IsMouseOver || CUS_Grid.IsMouseOver)
                        {
                            KeyData = Macro.RecordMacro(RawData);

                            // Macro.RecordMacro leaves Button null for input it does not turn into
                            // a step.
                            if (KeyData.Button == null)
                            {
                                return IntPtr.Zero;
                            }

                            if (KeyData.Action == "Key up" || KeyData.Action == "Key down")
                            {
                                String Data = "";
                                Boolean MorK = false;
                                Byte type = 0;
                                try
                                {
                                    // Errors in this block, such as a non-numeric delay reaching
                                    // CreateCUS_KEYICON, are caught below and the step is dropped.
                                    if (KeyData.Action == "Key up")
                                    {
                                        type = 1;
                                    }
                                    else if (KeyData.Action == "Key down")
                                    {
                                        type = 0;
                                    }
                                    // Mouse buttons are recorded only over mouse_CUS, while keys
                                    // are accepted over either area, and scroll steps are not
                                    // recorded. The labels match ListCUS_KEYICON, so Left Click
                                    // becomes an L tile with the mouse look.
                                    if (KeyData.Button == "Left Click")
                                    {
                                        if (!mouse_CUS.IsMouseOver)
                                        {
                                            return IntPtr.Zero;
                                        }
                                        MorK = true;
                                        Data = "L";
                                    }
                                    else if (KeyData.Button == "Right Click")
                                    {
                                        if (!mouse_CUS.IsMouseOver)
                                        {
                                            return IntPtr.Zero;
                                        }
                                        MorK = true;
                                        Data = "R";
                                    }
                                    else if (KeyData.Button == "Scroll Click")
                                    {
                                        if (!mouse_CUS.IsMouseOver)
                                        {
                                            return IntPtr.Zero;
                                        }
                                        MorK = true;
                                        Data = "M";
                                    }
                                    else if (KeyData.Button == "Forward")
                                    {
                                        if (!mouse_CUS.IsMouseOver)
                                        {
                                            return IntPtr.Zero;
                                        }
                                        MorK = true;
                                        Data = "5";
                                    }
                                    else if (KeyData.Button == "Backward")
                                    {
                                        if (!mouse_CUS.IsMouseOver)
                                        {
                                            return IntPtr.Zero;
                                        }
                                        MorK = true;
                                        Data = "4";
                                    }
                                    else if (KeyData.Button == "Scroll Up")
                                    {
                                        return IntPtr.Zero;
                                    }
                                    else if (KeyData.Button == "Scroll Down")
                                    {
                                        return IntPtr.Zero;
                                    }
                                    else
                                    {
                                        MorK = false;
                                        Data = KeyData.Button;
                                    }

                                    // The Tag holds the four fields ListCUS_KEYICON parses back:
                                    // Button, Action, Kcode and VisualKcode.
                                    String Step = KeyData.Button + "," + KeyData.Action + "," + KeyData.Kcode + "," + KeyData.VisualKcode;

                                    // With Recordtime checked, the delay Macro measured before
                                    // this step is added as its own tile first, so the panel reads
                                    // delay then step. KeyData.Delay must be a bare number, since
                                    // "ms" is appended here and CreateCUS_KEYICON converts it to
                                    // an integer.
                                    if (Recordtime.IsChecked.Value)
                                    {
                                        if (KeyData.Delay != null)
                                        {
                                            CUS_PANEL.Children.Add(CreateCUS_KEYICON(KeyData.Delay, 2, MorK, "Delay," + KeyData.Delay + "ms"));
                                        }
                                    }
                                    CUS_PANEL.Children.Add(CreateCUS_KEYICON(Data, type, MorK, Step));
                                    CUS_SCROLL.ScrollToRightEnd();
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        return IntPtr.Zero;
                    }
                    return IntPtr.Zero;

                // Sent by a second instance from its constructor; showing the window undoes
                // Close_Click, which only hides it.
                case WM_USERCHANGED:
                    Show();
                    break;
            }
            return IntPtr.Zero;
        }

        //===================================================
        //Initialize
        //===================================================
        public MainWindow()
        {
            //*********************************************
            //必加 [防止同執行檔程式重複運行]
            //*********************************************
            System.Diagnostics.Process currentProcess = System.Diagnostics.Process.GetCurrentProcess();
            // Any other process with the same name makes this one a duplicate. The handle the
            // running window saved under "WindowHandle" in Window_Loaded is read back and
            // WM_USERCHANGED is sent to it once per other process, then this process exits before
            // building its UI.
            System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName(currentProcess.ProcessName);

            if (processes.Length > 1)
            {
                for (int i = 0; i < processes.Length; i++)
                {
                    if (processes[i].Id != currentProcess.Id)
                    {
                        SendMessage((System.IntPtr)Convert.ToInt32(GetRegSetting("WindowHandle")), MainWindow.WM_USERCHANGED, 0, 0); //喚起先前執行的視窗
                    }
                }
                
                System.Environment.Exit(System.Environment.ExitCode);//關掉目前執行的程式
                return;
            }


            InitializeComponent(); //載入UI資源
                       
            //*********************************************
            //CreateDirectory
            //*********************************************
            try
            {
                // Each folder is created in its own try, so a failure on one still lets the others
                // be made; CreateDirectory does nothing for a folder that already exists.
                Directory.CreateDirectory(Define.MYFAVORITES);
            }
            catch (Exception)
            {
            }

            try
            {
                Directory.CreateDirectory(Define.MYPROFILES);
            }
            catch (Exception)
            {
            }

            try
            {
                Directory.CreateDirectory(Define.MYCUSTOM);
            }
            catch (Exception)
            {
            }

            InitData();

            InitEvent();

            DPICYCLE_C.SelectedIndex = 0;

            ProfileList.Visibility = Visibility.Hidden;
            CUSTOM_RECORD.Visibility = Visibility.Hidden;
            Macro.initKeyDatax();
            T_1.IsChecked = true;
            // Main stays transparent until ReadProgressComplete sets its opacity after the first
            // device read, or the no-device branch of StartListDevice_Tick shows it.
            Main.Opacity = 0;
        }

        void MDelayEdit_Click(object sender, MouseButtonEventArgs e)
        {
            // Finds the clicked tile's index in CUS_PANEL, whose children are all cast to Grid. A
            // delay tile is edited itself, and a step tile edits the delay tile just before it.
            // With tiles [250 ms, A down], clicking A down sets TimeDelayItemAddress to 0 and the
            // text to 250. If neither holds, the editor opens with 0 and TimeDelayItemAddress left
            // at the clicked tile's index.
            if (sender is RadioButton)
            {
                RadioButton R1 = (RadioButton)sender;
                for (int i = 0; i < CUS_PANEL.Children.Count; i++)
                {
                    Grid G1 = (Grid)CUS_PANEL.Children[i];
                    
                    for (int j = 0; j < G1.Children.Count; j++)
                    {
                        if (G1.Children[j] == sender)
                        {
                            TimeDelayItemAddress = i;
                            //字串驗證
                            if (R1.Content.ToString().Contains("ms"))
                            {
                                TimeEdit_TextBox.Text = R1.Content.ToString().Replace("\nms", "");
                                Time_EDIT_G.Visibility = Visibility.Visible;
                                return;
                            }
                            else
                            {
                               if (i > 0)
                               {
                                   G1 = (Grid)CUS_PANEL.Children[i - 1];
                                   for (int k = 0; k < G1.Children.Count; k++)
                                   {
                                       if (G1.Children[k] is RadioButton)
                                       {
                                           RadioButton R2 = (RadioButton)G1.Children[k];
                                           if (R2.Content.ToString().Contains("ms"))
                                           {
                                               i--;
                                               TimeDelayItemAddress = i;
                                               TimeEdit_TextBox.Text = R2.Content.ToString().Replace("\nms", "");
                                               Time_EDIT_G.Visibility = Visibility.Visible;
                                               return;
                                           }
                                       }
                                   }
                               }
                            }
                            
                        }
                    }
                }
                TimeEdit_TextBox.Text = "0";
                Time_EDIT_G.Visibility = Visibility.Visible;
            }
        }
        

        private void Window_Loaded(object sender, RoutedEventArgs e)
         {
            //====================================
            //語言
            //====================================
            Int32 Lcid = HID.Language.LoadLanguageFile();
            switch (Lcid)
            {
                case 1033:          //英文
                default:
                    LanguageCom .SelectedIndex = 0;
                    break;

                case 1031:          //德語
                    LanguageCom.SelectedIndex = 1;
                    break;

                case 2060:          //中文
                    LanguageCom.SelectedIndex = 2;
                    break;

                case 2052:          //簡體
                    LanguageCom.SelectedIndex = 3;
                    break;
            }

            //*********************************************
            //必加 [防止同執行檔程式重複運行][記錄運行Handle]
            //*********************************************
            IntPtr WindowHandle = new WindowInteropHelper(this).Handle;
            SetRegSetting("WindowHandle", WindowHandle.ToString());

            //USER CHOOSE
            DraggableAdorner.operatingLayer(LKEY); //限制可拖放的區塊(讓Layer的Button按住能拖曳)

            SetWinFormControl();
            // WndProc is hooked before raw input is registered for this handle, so WM_INPUT
            // messages pass through it from the start.
            HwndSource source = HwndSource.FromHwnd(new WindowInteropHelper(this).Handle);
            source.AddHook(new HwndSourceHook(WndProc));
            Rawinput.RegHIDRawInput(new WindowInteropHelper(this).Handle);
            Rawinput.RegMouseKeyboardRawInput(new WindowInteropHelper(this).Handle);

            SHORTCUTS.Visibility = Visibility.Hidden;
            KEYS.Visibility = Visibility.Hidden;
            FAVORITES.Visibility = Visibility.Hidden;
            CUSTOM.Visibility = Visibility.Hidden;
            PPS_1.IsChecked = true;
            SHORTCUTS.Visibility = Visibility.Visible;


            // MainAnime fades in AnimeArea while StartListDevice runs the first device listing.
            MainAnime.Start();
            StartListDevice.Start();
        }

        void COMMAND_Click(Object sender, RoutedEventArgs e)
        {
            // The clicked close button's parent is its tile Grid, built by CreateCUS_KEYICON or
            // ListCUS_KEYICON, and that Grid is removed from CUS_PANEL.
            Grid G = (Grid)((Button)(sender)).Parent;

            for (int i = 0; i < CUS_PANEL.Children.Count; i++)
            {
                Grid G2 = (Grid)CUS_PANEL.Children[i];
                if (G== G2)
                {
                    CUS_PANEL.Children.Remove(G);
                }
            }
        }

        private void ProfileRename(object sender, MouseButtonEventArgs e)
        {
            // ProfileList_W is expected to hold only TextBoxes; the one with keyboard focus
            // becomes editable with the caret at the end of its text.
            for (int i = 0; i < ProfileList_W.Children.Count; i++)
            {
                TextBox T1 = (TextBox)ProfileList_W.Children[i];
                if (T1.IsKeyboardFocused)
                {
                    T1.IsReadOnly = false;
                    T1.Select(T1.Text.Length, 0);
                    break;
                }
            }
        }

        private void ProfileDelete(object sender, MouseButtonEventArgs e)
        {
            // Deletes the focused profile's three files, its name plus .P, .B and .L in
            // MYPROFILES, each in its own try so a missing or locked file does not stop the rest.
            // The list is then rebuilt and focus moves to its first entry, if there is one.
            for (int i = 0; i < ProfileList_W.Children.Count; i++)
            {
                TextBox T1 = (TextBox)ProfileList_W.Children[i];
                if (T1.IsKeyboardFocused)
                {
                    try
                    {
                        File.Delete(Define.MYPROFILES + T1.Text + ".P");
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        File.Delete(Define.MYPROFILES + T1.Text + ".B");
                    }
                    catch (Exception)
                    {
                    }

                    try
                    {
                        File.Delete(Define.MYPROFILES + T1.Text + ".L");
                    }
                    catch (Exception)
                    {
                    }

                    ListingProfiles(null);
                    if (ProfileList_W.Children.Count > 0)
                    {
                        T1 = (TextBox)ProfileList_W.Children[0];
                        T1.Focus();
                    }
                    break;
                }
            }

        }

        private void ProfileLink(object sender, MouseButtonEventArgs e)
        {
            // An empty first entry from SelectLinkFile means nothing was chosen, and no file is
            // written. Otherwise the lines go to the focused profile's .L file and, through
            // writeLinkProgramRegister, to each of the slots Profile0 to Profile3 whose label
            // equals that name, with the slot number as index; more than one slot can match.
            String[] LLFile = Functions.SelectLinkFile(true);
            if (LLFile[0] == "")
            {
                return;
            }

            for (int i = 0; i < ProfileList_W.Children.Count; i++)
            {
                TextBox T1 = (TextBox)ProfileList_W.Children[i];
                if (T1.IsKeyboardFocused)
                {
                    File.WriteAllLines(Define.MYPROFILES + T1.Text + ".L", LLFile);
                    if (Profile0.Content.ToString() == T1.Text)
                    {
                        ZalviriaCommand.writeLinkProgramRegister(0, LLFile, Define.Product, Define.Company);
                    }

                    if (Profile1.Content.ToString() == T1.Text)
                    {
                        ZalviriaCommand.writeLinkProgramRegister(1, LLFile, Define.Product, Define.Company);
                    }

                    if (Profile2.Content.ToString() == T1.Text)
                    {
                        ZalviriaCommand.writeLinkProgramRegister(2, LLFile, Define.Product, Define.Company );
                    }

                    if (Profile3.Content.ToString() == T1.Text)
                    {
                        ZalviriaCommand.writeLinkProgramRegister(3, LLFile, Define.Product, Define.Company);
                    }
                    break;
                }
            }
        }

        private void LinkProgram_Tick(System.Object sender, EventArgs e)
        {
            LinkFunction();
        }   
        //===================================================
        //Main Animation
        //===================================================
        private void MainAnime_Tick(System.Object sender, EventArgs e)
        {
            // On tick 30 the opacity is 30 / 75 = 0.4. AnimeCount is reset at 75, so the next
            // Start fades in from 0.
            AnimeCount++;
            AnimeArea.Opacity = AnimeCount / AnimeMaxCount;
            if (AnimeCount == AnimeMaxCount)
            {
                AnimeCount = 0;
                MainAnime.Stop();
            }
        }

        //===================================================
        //Light Anime
        //===================================================
        private void LightAnime_Tick(System.Object sender, EventArgs e)
        {
            // Colors LightArea by the current profile's LOGOLED byte, with LightCount as the
            // phase: 1 is steady, 2 follows the counter, 3 reacts to mouse buttons and 4 blinks;
            // any other value keeps the last color. The red level scales with LED_BRIGHT except in
            // mode 4.
            switch(ProfileData[Define.Profile][Define.LOGOLED]){
                case 1:
                    // Integer division makes 255 / 4 equal 63, so LED_BRIGHT 2 gives red 126
                    // whatever LightCount is.
                    LightColor.Color = Color.FromRgb((byte)( 255 / 4 * ProfileData[Define.Profile][Define.LED_BRIGHT]), 0, 0);
                    break;

                case 2:
                    // Red follows the counter: with LED_BRIGHT 4, LightCount 31 gives 2 * 31 * 4 =
                    // 248 and LightCount 0 gives black.
                    LightColor.Color = Color.FromRgb((byte)(2 * LightCount * ProfileData[Define.Profile][Define.LED_BRIGHT]), 0, 0);
                    break;

                case 3:
                    // Any pressed mouse button resets the interval from SpeedBar and sets
                    // LightCount to 30, near the top of its range. Without a press the color
                    // follows the counter down; at 0 the interval drops to 1 ms, LightArea turns
                    // black and the method returns before the counter step, so LightCount stays 0
                    // until the next press.
                    if (Mouse.LeftButton == MouseButtonState.Pressed || Mouse.RightButton == MouseButtonState.Pressed
                        || Mouse.MiddleButton == MouseButtonState.Pressed || Mouse.XButton1 == MouseButtonState.Pressed
                        || Mouse.XButton2 == MouseButtonState.Pressed
                        )
                    {
                        LightAnime.Interval = new TimeSpan(0, 0, 0, 0, (int)(12 * (SpeedBar.Value + 1)));
                        LightCount = 30;
                        LightColor.Color = Color.FromRgb((byte)(2 * LightCount * ProfileData[Define.Profile][Define.LED_BRIGHT]), 0, 0);
                    }
                    else
                    {
                        if (LightCount != 0)
                        {
                            LightColor.Color = Color.FromRgb((byte)(2 * LightCount * ProfileData[Define.Profile][Define.LED_BRIGHT]), 0, 0);
                        }
                        else if (LightCount == 0)
                        {
                            LightAnime.Interval = new TimeSpan(0, 0, 0, 0, 1);
                            LightColor.Color = Color.FromRgb(0, 0, 0);
                            LightArea.Background = LightColor;
                            return;
                        }
                    }

                    break;

                case 4:

                    // Counter values 16 to 31 light full red and 0 to 15 are black, so the preview
                    // blinks once per counter cycle.
                    if (LightCount > 15)
                    {
                        LightColor.Color = Color.FromRgb(255, 0, 0);
                    }
                    else
                    {
                        LightColor.Color = Color.FromRgb(0, 0, 0);
                    }
                    break;
            }

            LightArea.Background = LightColor;

            // At 31 LightFading turns on and the counter falls; at 0 it turns off and the counter
            // rises again.
            if (LightCount > 30)
            {
                LightFading = true;
            }
            if (LightCount == 0)
            {
                LightFading = false;
            }
            if (LightFading)
            {
                LightCount -= 1;
            }
            else
            {
                LightCount += 1;
            }
        }

        //===================================================
        //Timer
        //===================================================
        void StartListDevice_Tick(System.Object sender, EventArgs e)
        {
            // The timer stops first, so it fires again only when restarted, by a device change in
            // WndProc or by the firmware branch below. Later intervals are three seconds.
            StartListDevice.Stop();
            StartListDevice.Interval = new TimeSpan(0,0,0,3,0);
            ListDevice = HIDFunction.ListForHidDevice();

            // A nonzero count equal to the last one is taken as the same devices, and nothing is
            // read again.
            if (DeviceCount == ListDevice[0].Count && ListDevice[0].Count != 0)//不做重複判斷
            {
                return;
            }
            else
            {
                DeviceCount = ListDevice[0].Count;
            }

            // With no device, the window shows the NoDevice panel and the fade-in stops.
            if (DeviceCount == 0)
            {
                //NO DEVICE
                //*********************************************
                InitData();
                MainAnime.Stop();
                AnimeArea.Opacity = 0;
                AnimeCount = 0;
                Main.Opacity = 100;
                Anime.Visibility = Visibility.Hidden;
                NoDevice.Visibility = Visibility.Visible;

                //*********************************************
            }
            else
            { 
                // The first device goes to the firmware updater when its ListDevice[5] entry is
                // below 33, or when its ListDevice[3] and ListDevice[4] entries are 1578 and
                // 12971. Thread.Sleep then blocks the UI thread for 500 ms.
                if (Convert.ToInt32(ListDevice[5][0]) < 33 || (Convert.ToInt32(ListDevice[3][0]) == 1578 && Convert.ToInt32(ListDevice[4][0]) == 12971)
                    )
                {
                    Functions.CallUpdateFirmwareEXE();
                    Thread.Sleep(500);
                    // Resetting DeviceCount makes the next pass treat the device as new even if
                    // the count has not changed, so it is checked again after the update.
                    DeviceCount = 0;
                    StartListDevice.Start();
                    return;
                }
                Main.Visibility = Visibility.Visible;
                Anime.Visibility = Visibility.Visible;
                NoDevice.Visibility = Visibility.Hidden;
                // Each read gets a new worker with one set of handlers: the read runs in
                // ReadDataProgress and the UI is updated in ReadProgressComplete while AnimeArea
                // fades in.
                ReadData = new BackgroundWorker();
                ReadData.WorkerReportsProgress = true;
                ReadData.WorkerSupportsCancellation = true;
                ReadData.DoWork += new DoWorkEventHandler(ReadDataProgress);
                ReadData.ProgressChanged += new ProgressChangedEventHandler(ReadProgressChanged);
                ReadData.RunWorkerCompleted += new RunWorkerCompletedEventHandler(ReadProgressComplete);
                ReadData.RunWorkerAsync();
                AnimeCount = 0;
                Main.Opacity = 0;
                AnimeArea.Opacity = 0;
                Anime.Visibility = Visibility.Visible;
                MainAnime.Start();
            }
            
        }

        private void ReadDataProgress(object sender, DoWorkEventArgs e)
        {
            // Runs on the worker thread and touches no controls. It sets Define.Profile to 0,
            // reads profile data from the first listed device with the arguments 0 and
            // Define.ProfileLength, then button data for i = 0 and each j from 0 to 3; the outer
            // loop runs once.
            Define.Profile = 0;
            ZalviriaCommand.ReadProfileData(ListDevice[0][0].ToString(), 0, Define.ProfileLength);
            for (byte i = 0; i < 1; i++)
            {
                for (byte j = 0; j < 4; j++)
                {
                    ZalviriaCommand.ReadButtonData(ListDevice[0][0].ToString(), i, j, 51);
                }
            }
        }

        private void ReadProgressChanged(object sender, ProgressChangedEventArgs e)
        {
        }

        void ReadProgressComplete(object sender, RunWorkerCompletedEventArgs e)
        {
            // Runs on the UI thread once ReadDataProgress returns, so the light and link timers
            // start only after the device data has been read.
            InitProfileChange();
            Main.Opacity = 1;
            Anime.Visibility = Visibility.Hidden;

            // SpeedBar 4 gives 12 * (4 + 1) = 60 ms per light step.
            LightAnime.Interval = new TimeSpan(0, 0, 0, 0, (int)(12 * (SpeedBar.Value + 1)));
            LightAnime.Start();

            LinkProgram.Start();
        }

        //===================================================
        //Mouse Control
        //===================================================
        private void Window_MouseLeftButtonDown(Object sender, MouseButtonEventArgs e)
        {
            try
            {
                // DragMove is tried only when the last move position lies within the window's
                // Width and Height; it throws InvalidOperationException when the left button is no
                // longer down, and that is ignored.
                if (WindowMouseXY.X < this.Width && WindowMouseXY.Y < this.Height)
                {
                    DragMove();    //窗体拖动
                }
            }
            catch (InvalidOperationException)
            {
            }
        }

        private void Window_MouseMove(Object sender, MouseEventArgs e)
        {
            WindowMouseXY = Mouse.GetPosition(this);
        }
        private void Window_Closing(Object sender, CancelEventArgs e)
        {
            // Removes the tray icon when the window really closes; Close_Click only hides it.
            NotifyIconObject.CloseNotifyIcon();
        }

        private void Mini_Click(object sender, RoutedEventArgs e)
        {
            this.WindowState = WindowState.Minimized;
        }
        private void Close_Click(object sender, RoutedEventArgs e)
        {
            // Hiding keeps the process and its timers running, and a second launch shows the
            // window again through WM_USERCHANGED.
            Hide();
        }
    }
}
