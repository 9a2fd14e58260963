using System;
using System.Windows;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Resources;
using System.Windows.Controls;
using System.Drawing.Imaging;
using System.IO;
using System.IO.Ports;
using System.Diagnostics;
using WinForms = System.Drawing;
using HID;
using System.Windows.Threading;

namespace Main
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Shows the action stored for one button of the current profile. It sets KeyName's text
        /// and, when an image path is found, paints Key with it. Key.Name must be one of the eight
        /// button labels; any other name falls back to button 0.
        /// </summary>
        private void GetButtonImage(Label Key, Label KeyName, Boolean isBackground)
        {
            byte[] Data = new byte[5];

            int Offset;
            byte ButtonID = 0;

            // KEY8 takes ID 8, not 7. The DPI cycle switch below maps 8 back to list index 7.
            if (Key.Name == "LKEY") { ButtonID = 0; }
            else if (Key.Name == "RKEY") { ButtonID = 1; }
            else if (Key.Name == "MKEY") { ButtonID = 2; }
            else if (Key.Name == "KEY4") { ButtonID = 3; }
            else if (Key.Name == "KEY5") { ButtonID = 4; }
            else if (Key.Name == "KEY6") { ButtonID = 5; }
            else if (Key.Name == "KEY7") { ButtonID = 6; }
            else if (Key.Name == "KEY8") { ButtonID = 8; }
            // Each button record is 0x200 bytes and each profile step adds 0x800. For example,
            // profile 1 with KEY4 (ID 3) gives 0x600 + 0x800 = 0xE00.
            Offset = 0x200 * ButtonID + 0x800 * Define.Profile;
            Data[0] = ProfileButtonData[Offset];
            Data[1] = ProfileButtonData[1 + Offset];
            Data[2] = ProfileButtonData[2 + Offset];
            // Record byte 3 is not read, so Data[3] and Data[4] come from record bytes 4 and 5.
            Data[3] = ProfileButtonData[4 + Offset];
            Data[4] = ProfileButtonData[5 + Offset];
            
            String ButtonPath = "";

            // Data[1] picks the function group. The codes in this first group defer to Data[0],
            // while the other listed codes map straight to one action with its own image.
            switch (Data[1])
            {
                case 0:
                case 13:
                case 14:
                case 15:
                case 16:
                case 17:
                case 30:
                    // Going by the labels below, Data[0] 0 is a mouse button, 4 a keyboard key and
                    // 9 a device function. Any other value leaves ButtonPath empty.
                    switch (Data[0])
                    {
                        case 0:
                            // Data[3] holds one value per mouse button: 1, 2, 4, 8 and 16. Value 3
                            // and any unlisted value leave the path empty.
                            switch (Data[3])
                            {
                                case 3:
                                    break;
                                case 1:
                                    // A button mapped to its own default action gets no image, and
                                    // the return skips the image step at the end. Only the left
                                    // button keeps a text label in that case.
                                    if (Key.Name == "LKEY") { KeyName.Content = "Left Click"; Key.BorderBrush = null; return; }
                                    KeyName.Content = "Left Click";
                                    ButtonPath = "pack://application:,,,/Resources/Share/109-1.png";
                                    break;
                                case 2:
                                    if (Key.Name == "RKEY") { KeyName.Content = ""; Key.BorderBrush = null; return; }
                                    KeyName.Content = "Right Click";
                                    ButtonPath = "pack://application:,,,/Resources/Share/110-1.png";
                                    break;
                                case 4:
                                    if (Key.Name == "MKEY") { KeyName.Content = ""; Key.BorderBrush = null; return; }
                                    KeyName.Content = "Scroll Click";
                                    ButtonPath = "pack://application:,,,/Resources/Share/143-1.png";
                                    break;
                                case 8:
                                    if (Key.Name == "KEY5") { KeyName.Content = ""; Key.BorderBrush = null; return; }
                                    KeyName.Content = "Backward";
                                    ButtonPath = "pack://application:,,,/Resources/Share/132-1.png";
                                    break;
                                case 16:
                                    KeyName.Content = "Forward";
                                    ButtonPath = "pack://application:,,,/Resources/Share/133-1.png";
                                    break;
                            }
                            break;
                        case 4:
                            // Data[3] is the key code, following the USB HID keyboard usage table
                            // (4 is A, 40 is ENTER). Zero means a modifier on its own, chosen by
                            // Data[4].
                            switch (Data[3])
                            {
                                case 0:
                                    // Data[4] holds one modifier value: 1 is CTRL, 2 is SHIFT, 4 is
                                    // ALT and 8 is WINDOWS. Value 3 and any other value get no
                                    // image.
                                    switch (Data[4])
                                    {
                                        case 3:
                                            break;
                                        case 1:
                                            KeyName.Content = "CTRL";
                                            ButtonPath = "pack://application:,,,/Resources/Share/11-1.png";
                                            break;
                                        case 2:
                                            KeyName.Content = "SHIFT";
                                            ButtonPath = "pack://application:,,,/Resources/Share/12-1.png";
                                            break;
                                        case 4:
                                            KeyName.Content = "ALT";
                                            ButtonPath = "pack://application:,,,/Resources/Share/53-1.png";
                                            break;
                                        case 8:
                                            KeyName.Content = "WINDOWS";
                                            ButtonPath = "pack://application:,,,/Resources/Share/147-1.png";
                                            break;
                                    }
                                    break;

                                case 4: KeyName.Content = "A"; ButtonPath = "pack://application:,,,/Resources/Share/25-1.png"; break;
                                case 5: KeyName.Content = "B"; ButtonPath = "pack://application:,,,/Resources/Share/26-1.png"; break;
                                case 6: KeyName.Content = "C"; ButtonPath = "pack://application:,,,/Resources/Share/27-1.png"; break;
                                case 7: KeyName.Content = "D"; ButtonPath = "pack://application:,,,/Resources/Share/28-1.png"; break;
                                case 8: KeyName.Content = "E"; ButtonPath = "pack://application:,,,/Resources/Share/29-1.png"; break;
                                case 9: KeyName.Content = "F"; ButtonPath = "pack://application:,,,/Resources/Share/30-1.png"; break;
                                case 10: KeyName.Content = "G"; ButtonPath = "pack://application:,,,/Resources/Share/31-1.png"; break;
                                case 11: KeyName.Content = "H"; ButtonPath = "pack://application:,,,/Resources/Share/32-1.png"; break;
                                case 12: KeyName.Content = "I"; ButtonPath = "pack://application:,,,/Resources/Share/33-1.png"; break;
                                case 13: KeyName.Content = "J"; ButtonPath = "pack://application:,,,/Resources/Share/34-1.png"; break;
                                case 14: KeyName.Content = "K"; ButtonPath = "pack://application:,,,/Resources/Share/35-1.png"; break;
                                case 15: KeyName.Content = "L"; ButtonPath = "pack://application:,,,/Resources/Share/36-1.png"; break;
                                case 16: KeyName.Content = "M"; ButtonPath = "pack://application:,,,/Resources/Share/37-1.png"; break;
                                case 17: KeyName.Content = "N"; ButtonPath = "pack://application:,,,/Resources/Share/38-1.png"; break;
                                case 18: KeyName.Content = "O"; ButtonPath = "pack://application:,,,/Resources/Share/39-1.png"; break;
                                case 19: KeyName.Content = "P"; ButtonPath = "pack://application:,,,/Resources/Share/40-1.png"; break;
                                case 20: KeyName.Content = "Q"; ButtonPath = "pack://application:,,,/Resources/Share/41-1.png"; break;
                                case 21: KeyName.Content = "R"; ButtonPath = "pack://application:,,,/Resources/Share/42-1.png"; break;
                                case 22: KeyName.Content = "S"; ButtonPath = "pack://application:,,,/Resources/Share/43-1.png"; break;
                                case 23: KeyName.Content = "T"; ButtonPath = "pack://application:,,,/Resources/Share/44-1.png"; break;
                                case 24: KeyName.Content = "U"; ButtonPath = "pack://application:,,,/Resources/Share/45-1.png"; break;
                                case 25: KeyName.Content = "V"; ButtonPath = "pack://application:,,,/Resources/Share/46-1.png"; break;
                                case 26: KeyName.Content = "W"; ButtonPath = "pack://application:,,,/Resources/Share/47-1.png"; break;
                                case 27: KeyName.Content = "X"; ButtonPath = "pack://application:,,,/Resources/Share/48-1.png"; break;
                                case 28: KeyName.Content = "Y"; ButtonPath = "pack://application:,,,/Resources/Share/49-1.png"; break;
                                case 29: KeyName.Content = "Z"; ButtonPath = "pack://application:,,,/Resources/Share/50-1.png"; break;

                                case 30: KeyName.Content = "1"; ButtonPath = "pack://application:,,,/Resources/Share/16-1.png"; break;
                                case 31: KeyName.Content = "2"; ButtonPath = "pack://application:,,,/Resources/Share/17-1.png"; break;
                                case 32: KeyName.Content = "3"; ButtonPath = "pack://application:,,,/Resources/Share/18-1.png"; break;
                                case 33: KeyName.Content = "4"; ButtonPath = "pack://application:,,,/Resources/Share/19-1.png"; break;
                                case 34: KeyName.Content = "5"; ButtonPath = "pack://application:,,,/Resources/Share/20-1.png"; break;
                                case 35: KeyName.Content = "6"; ButtonPath = "pack://application:,,,/Resources/Share/21-1.png"; break;
                                case 36: KeyName.Content = "7"; ButtonPath = "pack://application:,,,/Resources/Share/22-1.png"; break;
                                case 37: KeyName.Content = "8"; ButtonPath = "pack://application:,,,/Resources/Share/23-1.png"; break;
                                case 38: KeyName.Content = "9"; ButtonPath = "pack://application:,,,/Resources/Share/24-1.png"; break;
                                case 39: KeyName.Content = "0"; ButtonPath = "pack://application:,,,/Resources/Share/15-1.png"; break;
                                case 40: KeyName.Content = "ENTER"; ButtonPath = "pack://application:,,,/Resources/Share/70-1.png"; break;
                                case 41: KeyName.Content = "ESC"; ButtonPath = "pack://application:,,,/Resources/Share/56-1.png"; break;
                                case 42: KeyName.Content = "BACKSPACE"; ButtonPath = "pack://application:,,,/Resources/Share/71-1.png"; break;
                                case 43: KeyName.Content = "TAB"; ButtonPath = "pack://application:,,,/Resources/Share/52-1.png"; break;
                                case 44: KeyName.Content = "SPACE"; ButtonPath = "pack://application:,,,/Resources/Share/51-1.png"; break;
                                case 45: KeyName.Content = "MINUS"; ButtonPath = "pack://application:,,,/Resources/Share/67-1.png"; break;
                                case 46: KeyName.Content = "EQUAL"; ButtonPath = "pack://application:,,,/Resources/Share/69-1.png"; break;
                                case 47: KeyName.Content = "LEFTBRACE"; ButtonPath = "pack://application:,,,/Resources/Share/59-1.png"; break;
                                case 48: KeyName.Content = "RIGHTBRACE"; ButtonPath = "pack://application:,,,/Resources/Share/58-1.png"; break;
                                case 49: KeyName.Content = "BACKSLASH"; ButtonPath = "pack://application:,,,/Resources/Share/61-1.png"; break;
                                case 50: KeyName.Content = "HASHILDE"; ButtonPath = "pack://application:,,,/Resources/Share/63-1.png"; break;
                                case 51: KeyName.Content = "SEMICOLON"; ButtonPath = "pack://application:,,,/Resources/Share/62-1.png"; break;
                                case 52: KeyName.Content = "APOSTROPHE"; ButtonPath = "pack://application:,,,/Resources/Share/50-1.png"; break;
                                case 53: KeyName.Content = "GRAVE"; ButtonPath = "pack://application:,,,/Resources/Share/50-1.png"; break;
                                case 54: KeyName.Content = "COMMA"; ButtonPath = "pack://application:,,,/Resources/Share/65-1.png"; break;
                                case 55: KeyName.Content = "DOT"; ButtonPath = "pack://application:,,,/Resources/Share/64-1.png"; break;
                                case 56: KeyName.Content = "SLASH"; ButtonPath = "pack://application:,,,/Resources/Share/60-1.png"; break;
                                case 57: KeyName.Content = "CAPLOCK"; ButtonPath = "pack://application:,,,/Resources/Share/50-1.png"; break;

                                case 58: KeyName.Content = "F1"; ButtonPath = "pack://application:,,,/Resources/Share/1-1.png"; break;
                                case 59: KeyName.Content = "F2"; ButtonPath = "pack://application:,,,/Resources/Share/2-1.png"; break;
                                case 60: KeyName.Content = "F3"; ButtonPath = "pack://application:,,,/Resources/Share/3-1.png"; break;
                                case 61: KeyName.Content = "F4"; ButtonPath = "pack://application:,,,/Resources/Share/4-1.png"; break;
                                case 62: KeyName.Content = "F5"; ButtonPath = "pack://application:,,,/Resources/Share/5-1.png"; break;
                                case 63: KeyName.Content = "F6"; ButtonPath = "pack://application:,,,/Resources/Share/6-1.png"; break;
                                case 64: KeyName.Content = "F7"; ButtonPath = "pack://application:,,,/Resources/Share/7-1.png"; break;
                                case 65: KeyName.Content = "F8"; ButtonPath = "pack://application:,,,/Resources/Share/8-1.png"; break;
                                case 66: KeyName.Content = "F9"; ButtonPath = "pack://application:,,,/Resources/Share/9-1.png"; break;
                                case 67: KeyName.Content = "F10"; ButtonPath = "pack://application:,,,/Resources/Share/10-1.png"; break;
                                case 68: KeyName.Content = "F11"; ButtonPath = "pack://application:,,,/Resources/Share/13-1.png"; break;
                                case 69: KeyName.Content = "F12"; ButtonPath = "pack://application:,,,/Resources/Share/14-1.png"; break;
                                case 70: KeyName.Content = "SYSRQ"; ButtonPath = "pack://application:,,,/Resources/Share/97-1.png"; break;
                                case 71: KeyName.Content = "SCROLLLOCK"; ButtonPath = "pack://application:,,,/Resources/Share/14-1.png"; break;
                                case 72: KeyName.Content = "PAUSE"; ButtonPath = "pack://application:,,,/Resources/Share/78-1.png"; break;
                                case 73: KeyName.Content = "INSERT"; ButtonPath = "pack://application:,,,/Resources/Share/76-1.png"; break;
                                case 74: KeyName.Content = "HOME"; ButtonPath = "pack://application:,,,/Resources/Share/83-1.png"; break;
                                case 75: KeyName.Content = "PAGE UP"; ButtonPath = "pack://application:,,,/Resources/Share/72-1.png"; break;
                                case 76: KeyName.Content = "DELETE"; ButtonPath = "pack://application:,,,/Resources/Share/77-1.png"; break;
                                case 77: KeyName.Content = "END"; ButtonPath = "pack://application:,,,/Resources/Share/57-1.png"; break;
                                case 78: KeyName.Content = "PAGE DOWN"; ButtonPath = "pack://application:,,,/Resources/Share/74-1.png"; break;
                                case 79: KeyName.Content = "RIGHT"; ButtonPath = "pack://application:,,,/Resources/Share/73-1.png"; break;
                                case 80: KeyName.Content = "LEFT"; ButtonPath = "pack://application:,,,/Resources/Share/75-1.png"; break;
                                case 81: KeyName.Content = "DOWN"; ButtonPath = "pack://application:,,,/Resources/Share/74-1.png"; break;
                                case 82: KeyName.Content = "UP"; ButtonPath = "pack://application:,,,/Resources/Share/72-1.png"; break;
                                case 83: KeyName.Content = "NUMLOCK"; ButtonPath = "pack://application:,,,/Resources/Share/14-1.png"; break;
                                case 84: KeyName.Content = "KPSLASH"; ButtonPath = "pack://application:,,,/Resources/Share/14-1.png"; break;
                                case 85: KeyName.Content = "KPSTERISK"; ButtonPath = "pack://application:,,,/Resources/Share/14-1.png"; break;
                                case 86: KeyName.Content = "KPMINUS"; ButtonPath = "pack://application:,,,/Resources/Share/14-1.png"; break;
                                case 87: KeyName.Content = "KPPLUS"; ButtonPath = "pack://application:,,,/Resources/Share/14-1.png"; break;
                                case 88: KeyName.Content = "KPENTER"; ButtonPath = "pack://application:,,,/Resources/Share/14-1.png"; break;
                                case 89: KeyName.Content = "KP1"; ButtonPath = "pack://application:,,,/Resources/Share/14-1.png"; break;
                                case 90: KeyName.Content = "KP2"; ButtonPath = "pack://application:,,,/Resources/Share/14-1.png"; break;
                                case 91: KeyName.Content = "KP3"; ButtonPath = "pack://application:,,,/Resources/Share/14-1.png"; break;
                                case 92: KeyName.Content = "KP4"; ButtonPath = "pack://application:,,,/Resources/Share/14-1.png"; break;
                                case 93: KeyName.Content = "KP5"; ButtonPath = "pack://application:,,,/Resources/Share/14-1.png"; break;
                                case 94: KeyName.Content = "KP6"; ButtonPath = "pack://application:,,,/Resources/Share/14-1.png"; break;
                                case 95: KeyName.Content = "KP7"; ButtonPath = "pack://application:,,,/Resources/Share/14-1.png"; break;
                                case 96: KeyName.Content = "KP8"; ButtonPath = "pack://application:,,,/Resources/Share/14-1.png"; break;
                                case 97: KeyName.Content = "KP9"; ButtonPath = "pack://application:,,,/Resources/Share/14-1.png"; break;
                                case 98: KeyName.Content = "KP0"; ButtonPath = "pack://application:,,,/Resources/Share/14-1.png"; break;
                                case 99: KeyName.Content = "KPDOT"; ButtonPath = "pack://application:,,,/Resources/Share/14-1.png"; break;
                                case 101: KeyName.Content = "APPLICATION"; ButtonPath = "pack://application:,,,/Resources/Share/79-1.png"; break;

                            }
                            break;

                        case 9:
                            // Data[3] selects the device function. Only 4 and 12, each with
                            // Data[4] equal to 48, set a label, and neither sets an image, so the
                            // border is cleared below.
                            switch (Data[3])
                            {
                                case 5:
                                    break;
                                case 6:
                                    break;
                                case 4:
                                    if (Data[4] == 48)
                                    {
                                        KeyName.Content = "D.P.I CYCLE";
                                        // The list index follows the button ID, with ID 8 shown at
                                        // index 7. ID 0 leaves the current selection as it is.
                                        switch (ButtonID)
                                        {
                                            case 0:
                                                break;
                                            case 1:
                                                DPICYCLE_C.SelectedIndex = 1;
                                                break;
                                            case 2:
                                                DPICYCLE_C.SelectedIndex = 2;
                                                break;
                                            case 3:
                                                DPICYCLE_C.SelectedIndex = 3;
                                                break;
                                            case 4:
                                                DPICYCLE_C.SelectedIndex = 4;
                                                break;
                                            case 5:
                                                DPICYCLE_C.SelectedIndex = 5;
                                                break;
                                            case 6:
                                                DPICYCLE_C.SelectedIndex = 6;
                                                break;
                                            case 8:
                                                DPICYCLE_C.SelectedIndex = 7;
                                                break;
                                            default:
                                                // Passing through -1 makes the change to 0 raise
                                                // SelectionChanged even when index 0 is already
                                                // selected.
                                                DPICYCLE_C.SelectedIndex = -1;
                                                DPICYCLE_C.SelectedIndex = 0;
                                                break;
                                        }
                                    }

                                    break;
                                case 12:
                                    if (Data[4] == 48) { KeyName.Content = "PRECISION AIM"; }
                                    break;
                            }
                            break;
                    }
                    break;
                case 36: KeyName.Content = "COPY"; ButtonPath = "pack://application:,,,/Resources/Share/139-1.png"; break;
                case 40: KeyName.Content = "PASTE"; ButtonPath = "pack://application:,,,/Resources/Share/135-1.png"; break;
                case 43: KeyName.Content = "SAVE"; ButtonPath = "pack://application:,,,/Resources/Share/140-1.png"; break;
                case 37: KeyName.Content = "CUT"; ButtonPath = "pack://application:,,,/Resources/Share/134-1.png"; break;
                case 253: KeyName.Content = "RUN"; ButtonPath = "pack://application:,,,/Resources/Share/116-1.png"; break;
                case 28: KeyName.Content = "Volume +"; ButtonPath = "pack://application:,,,/Resources/Share/107-1.png"; break;
                case 29: KeyName.Content = "Volume -"; ButtonPath = "pack://application:,,,/Resources/Share/108-1.png"; break;
                case 25: KeyName.Content = "PLAY/PAUSE"; ButtonPath = "pack://application:,,,/Resources/Share/106-1.png"; break;
                case 24: KeyName.Content = "Next Track"; ButtonPath = "pack://application:,,,/Resources/Share/105-1.png"; break;
                case 23: KeyName.Content = "Previous Track"; ButtonPath = "pack://application:,,,/Resources/Share/104-1.png"; break;
                case 26: KeyName.Content = "STOP"; ButtonPath = "pack://application:,,,/Resources/Share/78-1.png"; break;
                case 250: KeyName.Content = "Win10 - Launch App1"; ButtonPath = "pack://application:,,,/Resources/Share/87-1.png"; break;
                case 249: KeyName.Content = "Win10 - Launch App2"; ButtonPath = "pack://application:,,,/Resources/Share/88-1.png"; break;
                case 248: KeyName.Content = "Win10 - Launch App3"; ButtonPath = "pack://application:,,,/Resources/Share/89-1.png"; break;
                case 247: KeyName.Content = "Win10 - Launch App4"; ButtonPath = "pack://application:,,,/Resources/Share/90-1.png"; break;
                // Code 254 is a macro. Its name comes from the registry value
                // "Profile{n}Button{Tag}MacroName", so Key.Tag must be set.
                case 254:
                    KeyName.Content = GetRegSetting("Profile"
                       + Define.Profile + "Button"
                       + Key.Tag.ToString() + "MacroName");
                    // The macro file is the name plus ".M" under Define.MYCUSTOM. Its
                    // second-to-last line holds the image path, so the file needs at least two
                    // lines. If the file is missing, the path stays empty and only the name is
                    // shown.
                    if (File.Exists(Define.MYCUSTOM + (KeyName.Content.ToString()) + ".M"))
                    {
                        string[] Row = File.ReadAllLines(Define.MYCUSTOM + (KeyName.Content.ToString()) + ".M");
                        ButtonPath = Row[Row.Length - 2];
                    }
                    break;
                // These codes have no image, so the empty path clears the border below.
                case 18:
                case 19:
                case 20:
                case 21:
                case 22:
                case 27:
                case 31:
                case 32:
                case 33:
                case 34:
                case 35:
                case 38:
                case 39:
                case 41:
                case 42:
                case 251:
                case 252:
                    break;
            }
            // Every code not matched above also reaches this point with an empty path.
            if (ButtonPath == "")
            {
                Key.BorderBrush = null;
                return;
            }
            else
            {
                // isBackground decides whether the image fills the label's background or its
                // border brush.
                if (isBackground==false)
                    LabelSet.BorderBrush(Key, new Uri(ButtonPath)); 
                else
                    LabelSet.BackGround(Key, new Uri(ButtonPath));
            }
        }

        /// <summary>
        /// Splits Key + MAKE_BREAK into two bytes. For example, 0x104 + 0x80 = 0x184 gives a low
        /// byte of 0x84 and a high byte of 0x01. Sums of 65536 or more lose bits, since the high
        /// part is cast to a byte.
        /// </summary>
        private void GetButtonFWData(int Key, int MAKE_BREAK, ref byte Data_low, ref byte Data_High)
        {
            Data_low = (byte)((Key + MAKE_BREAK) % 256);
            Data_High = (byte)((Key + MAKE_BREAK) / 256);
        }

        /// <summary>
        /// WPF raises these events for changes made in code as well as by the user. Once this has
        /// run, setting control values, as InitProfileChange does, also runs the handlers.
        /// </summary>
        private void InitEvent()
        {
            // The four sliders below all share Slider_ValueChanged.
            LEDEFFECT.SelectionChanged += new SelectionChangedEventHandler(LEDEFFECT_SelectionChanged);
            Profile_child.SelectionChanged += new SelectionChangedEventHandler(Profile_child_SelectionChanged);
            BrightBar.ValueChanged += new RoutedPropertyChangedEventHandler<double>(Slider_ValueChanged);
            SpeedBar.ValueChanged += new RoutedPropertyChangedEventHandler<double>(Slider_ValueChanged);
            DPIBar.ValueChanged += new RoutedPropertyChangedEventHandler<double>(Slider_ValueChanged);
            PollingBar.ValueChanged += new RoutedPropertyChangedEventHandler<double>(Slider_ValueChanged);
            DPICYCLE_C.SelectionChanged += new SelectionChangedEventHandler(DPICYCLE_C_SelectionChanged);

            //Effect color
            PULSE_R.TextChanged += new TextChangedEventHandler(PULSE_R_TextChanged);
            PULSE_G.TextChanged += new TextChangedEventHandler(PULSE_G_TextChanged);
            PULSE_B.TextChanged += new TextChangedEventHandler(PULSE_B_TextChanged);
            PULSE_RGB.TextChanged += new TextChangedEventHandler(PULSE_RGB_TextChanged);
        }

        /// <summary>
        /// Stops LinkProgram first, then gives all four profiles new zero-filled current and old
        /// buffers of Define.ProfileLength bytes each.
        /// </summary>
        private void InitData()
        {
            LinkProgram.Stop();
            ProfileData[0] = new byte[Define.ProfileLength];
            ProfileData[1] = new byte[Define.ProfileLength];
            ProfileData[2] = new byte[Define.ProfileLength];
            ProfileData[3] = new byte[Define.ProfileLength];
            ProfileOLDData[0] = new byte[Define.ProfileLength];
            ProfileOLDData[1] = new byte[Define.ProfileLength];
            ProfileOLDData[2] = new byte[Define.ProfileLength];
            ProfileOLDData[3] = new byte[Define.ProfileLength];
        }

        /// <summary>
        /// Fills the controls from the bytes of profile Define.Profile in ProfileData, which must
        /// already be loaded before this call.
        /// </summary>
        private void InitProfileChange()
        {
            Profile0.Content = GetRegSetting("Profile0Name");
            Profile1.Content = GetRegSetting("Profile1Name");
            Profile2.Content = GetRegSetting("Profile2Name");
            Profile3.Content = GetRegSetting("Profile3Name");

            // Bytes 20 to 22 are red, green and blue. For example, 255, 128 and 0 give "FF8000".
            PULSE_RGB.Text = String.Format("{0:X2}", ProfileData[Define.Profile][20])
                           + String.Format("{0:X2}", ProfileData[Define.Profile][21])
                           + String.Format("{0:X2}", ProfileData[Define.Profile][22]);
            PULSE_ColorControl.Red = ProfileData[Define.Profile][20];
            PULSE_ColorControl.Green = ProfileData[Define.Profile][21];
            PULSE_ColorControl.Blue = ProfileData[Define.Profile][22];
            // Effects are stored starting from 1. A stored 0 gives index -1, which clears the
            // selection.
            LEDEFFECT.SelectedIndex = ProfileData[Define.Profile][Define.LOGOLED] - 1;
            SpeedBar.Value = ProfileData[Define.Profile][(Define.LED_SPEED)];
            BrightBar.Value = ProfileData[Define.Profile][(Define.LED_BRIGHT)];

            switch (Define.Profile)
            {
                case 0x00: Profile0.IsChecked = true; break;
                case 0x01: Profile1.IsChecked = true; break;
                case 0x02: Profile2.IsChecked = true; break;
                case 0x03: Profile3.IsChecked = true; break;
            }

            // The DPI level byte, 0 to 3, selects which DPI value feeds the slider and which radio
            // button is checked. Any other value leaves both unchanged.
            switch (ProfileData[Define.Profile][(Define.DPILEVEL)])
            {
                case 0:
                    DPI1.IsChecked = true;
                    DPIBar.Value = Functions.ConvertPMW3325ValueToUI( ProfileData[Define.Profile][(Define.DPI1)]);
                    break;
                case 1:
                    DPI2.IsChecked = true;
                    DPIBar.Value = Functions.ConvertPMW3325ValueToUI(ProfileData[Define.Profile][(Define.DPI2)]);
                    break;
                case 2:
                    DPI3.IsChecked = true;
                    DPIBar.Value = Functions.ConvertPMW3325ValueToUI(ProfileData[Define.Profile][(Define.DPI3)]);
                    break;
                case 3:
                    DPI4.IsChecked = true;
                    DPIBar.Value = Functions.ConvertPMW3325ValueToUI(ProfileData[Define.Profile][(Define.DPI4)]);
                    break;
            }
            // Polling bytes 8, 4, 2 and 1 map to slider steps 0 to 3. Any other byte leaves the
            // slider where it was.
            switch (ProfileData[Define.Profile][(Define.POLLING)])
            {
                case 0x08: PollingBar.Value = 0; break;
                case 0x04: PollingBar.Value = 1; break;
                case 0x02: PollingBar.Value = 2; break;
                case 0x01: PollingBar.Value = 3; break;
            }
            AIM_Slider.Value = ProfileData[Define.Profile][(Define.DPI_SNIPER)];
            // These two are set the same way for every profile, whatever the profile bytes hold.
            ANS_OFF.IsChecked = true;
            mm2.IsChecked = true;
            // Only these four buttons are refreshed here.
            GetButtonImage(KEY4, KEY4_N,false);
            GetButtonImage(LKEY, LKEY_N, false);
            GetButtonImage(RKEY, RKEY_N, false);
            GetButtonImage(MKEY, MKEY_N, false);
        }

        /// <summary>
        /// Switches the device to the profile linked to the foreground application. The profile is
        /// sent only when the foreground process name changes. CurrentApp is updated even when no
        /// link exists, so staying in one application sends nothing more.
        /// </summary>
        private void LinkFunction()
        {
            try
            {
                System.GC.Collect();
                uint CurrentAppProcessId;
                IntPtr hwnd = HID.NativeMethods.GetForegroundWindow();
                HID.NativeMethods.GetWindowThreadProcessId(hwnd, out CurrentAppProcessId);
                // Throws ArgumentException if the process has already exited. The catch below
                // takes any SystemException and ends the call quietly.
                Process currentp = Process.GetProcessById((int)CurrentAppProcessId);
                NowApp = currentp.ProcessName;
                if (currentp != null)
                {
                    // A non-empty element 1 marks a linked application. Element 2 holds the
                    // profile number as text, which must convert to a byte.
                    string[] Link = HID.ZalviriaCommand.GetLinkProfileData(NowApp, false, Define.Product, Define.Company);
                    if (Link[1] != "" && (CurrentApp != NowApp))
                    {
                        Define.Profile = Convert.ToByte(Link[2]);
                        // The profile number is written to the first listed device only.
                        HID.ZalviriaCommand.WriteProfileNum(ListDevice[0][0].ToString(), Define.Profile);
                        switch (Define.Profile)
                        {
                            case 0x00: Profile0.IsChecked = true; break;
                            case 0x01: Profile1.IsChecked = true; break;
                            case 0x02: Profile2.IsChecked = true; break;
                            case 0x03: Profile3.IsChecked = true; break;
                        }
                    }
                    CurrentApp = NowApp;
                }
            }
            catch (SystemException) { }
        }
    }
}
