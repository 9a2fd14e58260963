/*
 * Handles the settings-side events of the main window: tab and sub-page switching, the DPI,
 * polling, LED and sniper sliders, LED effect and light mode choices, DPI-cycle button assignment,
 * macro encoding, language choice and the apply buttons. Edits change only the in-memory buffers
 * of the current profile, Define.Profile. ProfileData holds one byte array per profile, indexed by
 * Define offsets. ProfileButtonData is one flat array with a 2048-byte block per profile, made of
 * four 512-byte button slots. The apply handler pushes these buffers to the device between
 * StartCommand and EndCommand, copies them into the OLD arrays, and also writes them to .P and .B
 * files when the profile has a stored name.
 */
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Threading;
using Microsoft.Win32;

namespace Main
{
    public partial class MainWindow
    { 
        /// <summary>
        /// Only the four top tabs T_1 to T_4 are handled. All four pages are hidden first, so
        /// exactly one is visible afterwards.
        /// </summary>
        private void RadioButton_Checked(object sender, RoutedEventArgs e)
        {
            RadioButton rbt = (RadioButton)sender;
            if (rbt.Name == "T_1" || rbt.Name == "T_2" || rbt.Name == "T_3" || rbt.Name == "T_4")
            {
                PROGRAMMING.Visibility = Visibility.Hidden;
                SETTINGS.Visibility = Visibility.Hidden;
                CHAMELEON.Visibility = Visibility.Hidden;
                SUPPORT.Visibility = Visibility.Hidden;

                switch (rbt.Name)
                {
                    case "T_1":
                        InitProfileChange();
                        LabelSet.BackGround(Main, new Uri(@"pack://application:,,,/Resources/background1.png"));
                        PROGRAMMING.Visibility = Visibility.Visible;
                    break;
                    case "T_2":
                        // Setting -1 before 0 makes Profile_child_SelectionChanged run even when
                        // index 0 was already selected, because assigning the same index raises no
                        // change event; that handler then shows the first sub-page.
                        Profile_child.SelectedIndex = -1;
                        Profile_child.SelectedIndex = 0;
                        // DPILEVEL selects which of the four DPI slots is active. A value outside 0
                        // to 3 leaves the radio buttons and the slider as they were.
                        switch (ProfileData[Define.Profile][Define.DPILEVEL])
                        {

                            case 0:
                                DPI1.IsChecked = true;
                                DPIBar.Value = HID.Functions.ConvertPMW3325ValueToUI(ProfileData[Define.Profile][Define.DPI1]);
                                break;
                            case 1:
                                DPI2.IsChecked = true;
                                DPIBar.Value = HID.Functions.ConvertPMW3325ValueToUI(ProfileData[Define.Profile][Define.DPI2]);
                                break;
                            case 2:
                                DPI3.IsChecked = true;
                                DPIBar.Value = HID.Functions.ConvertPMW3325ValueToUI(ProfileData[Define.Profile][Define.DPI3]);
                                break;
                            case 3:
                                DPI4.IsChecked = true;
                                DPIBar.Value = HID.Functions.ConvertPMW3325ValueToUI(ProfileData[Define.Profile][Define.DPI4]);
                                break;
                        }
                        // The label follows the slider thumb and shows the DPI in steps of 100
                        // from the zero-based slider value. A value of 15 puts the label at 10 +
                        // 15 × 6.8 = 112 and shows (15 + 1) × 100 = 1600.
                        DPIValue.Margin = new Thickness(10 + (DPIBar.Value * 6.8), 238, 0, 0);
                        DPIValue.Content = (DPIBar.Value + 1) * 100;
                        SETTINGS.Visibility = Visibility.Visible;
                    break;
                    case "T_3":
                        LabelSet.BackGround(Main, new Uri(@"pack://application:,,,/Resources/background1.png"));
                        CHAMELEON.Visibility = Visibility.Visible;
                    break;
                    case "T_4":
                        LabelSet.BackGround(Main, new Uri(@"pack://application:,,,/Resources/background2.png"));
                        SUPPORT.Visibility = Visibility.Visible;
                    break;
                }
            }
        }
        /// <summary>
        /// Picks the page to open from the clicked button's name. Any name not listed keeps the
        /// home page URL, and Download and UpdateFirmware open the same page.
        /// </summary>
        private void CU_Click(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;
            String URL = "http://www.vendor.example/";
            switch(btn.Name)
            {
                case "CU":
                    URL = "http://www.vendor.example/index.php?action=contact";
                break;
                case "Download":
                    URL = "http://www.vendor.example/index.php?action=download";
                    break;
                case "UpdateFirmware":
                    URL = "http://www.vendor.example/index.php?action=download";
                break;
                case "FB":
                    URL = "https://www.facebook.com/VendorPage/";
                break;
            }
            System.Diagnostics.Process.Start(URL);
        }
        /// <summary>
        /// Writes the current profile's settings bytes to the first listed device and marks them
        /// saved by copying them into ProfileOLDData. It then mirrors the profile to disk when the
        /// profile has a stored name. Callers wrap it in StartCommand and EndCommand, as
        /// APPLY_Button does.
        /// </summary>
        private void SaveProfile()
        {
            // The length argument is cast to byte, so it passes unchanged only while the profile
            // array length stays within 255.
            HID.ZalviriaCommand.WriteProfileData(ListDevice[0][0].ToString(), ProfileData[Define.Profile], Define.Profile, (byte)ProfileData[Define.Profile].Length);

            for (int i = 0 ; i < ProfileData[0].Length ; ++i)
            {
                ProfileOLDData[Define.Profile][i] = ProfileData[Define.Profile][i];
            }

            // Profile blocks are 2048 bytes apiece, so profile 2 copies ProfileButtonData[4096]
            // through [6143].
            byte[] NewButtonData = new byte[2048];

            for (int i = 0 ; i < NewButtonData.Length ; ++i)
            {
                NewButtonData[i] = ProfileButtonData[i + 2048 * Define.Profile];
            }

            // The profile's file name is kept in the registry under "Profile<n>Name". An empty
            // name skips the file writes, so only the device is written.
            string CurrentName = GetRegSetting("Profile" + Define.Profile + "Name");
            if(CurrentName!="")
            {
                System.IO.File.WriteAllBytes(Define.MYPROFILES + CurrentName + ".P", ProfileData[Define.Profile]);
                System.IO.File.WriteAllBytes(Define.MYPROFILES + CurrentName + ".B", NewButtonData);
                ListingProfiles(null);
            }
        }

        /// <summary>
        /// Sends the current profile's four 512-byte button slots to the device, one call per slot.
        /// It then records them as saved and rewrites both profile files when the profile has a
        /// stored name. Like SaveProfile, it expects the caller to wrap it in StartCommand and
        /// EndCommand.
        /// </summary>
        private void SaveButton()
        {
            var data = new byte[512];

            for (byte i = 0; i < 4 ; ++i)
            {
                for (int k = 0; k < 512 ; ++k)
                {
                    data[k] = ProfileButtonData[k + i * 512 + 2048 * Define.Profile];
                }
                // Device slot numbers run across profiles, four per profile, so slot 3 of profile
                // 2 is written as 3 + 4 × 2 = 11. The one data buffer can be reused for every slot
                // because each pass overwrites all 512 bytes.
                HID.ZalviriaCommand.WriteButtonData(ListDevice[0][0].ToString(), data, (byte)(i + 4 * Define.Profile));
            }

            for (int i = 0; i < 2048; ++i)
            {
                ProfileOLDButtonData[i + 2048 * Define.Profile] = ProfileButtonData[i + 2048 * Define.Profile];
            }
            byte[] NewButtonData = new byte[2048];

            for (int i = 0; i < NewButtonData.Length; ++i)
            {
                NewButtonData[i] = ProfileButtonData[i + 2048 * Define.Profile];
            }
            string CurrentName = GetRegSetting("Profile" + Define.Profile + "Name");
            if (CurrentName != "")
            {
                System.IO.File.WriteAllBytes(Define.MYPROFILES + CurrentName + ".B", NewButtonData);
                System.IO.File.WriteAllBytes(Define.MYPROFILES + CurrentName + ".P", ProfileData[Define.Profile]);
                ListingProfiles(null);
            }
        }
        /// <summary>
        /// Handles the apply buttons along two paths. The first commits the current in-memory
        /// edits. The ProfileListAPPLY path first loads a saved profile from disk into the current
        /// profile and then commits it the same way.
        /// </summary>
        private void APPLY_Button(object sender, RoutedEventArgs e)
        {
            Button btn = (Button)sender;
            // A button with an empty Name also counts as a plain apply.
            if (btn.Name == "" || btn.Name == "T1_APPLY" || btn.Name == "DPISWAPPLY")
            {
                // Both saves run between StartCommand and EndCommand on the first listed device,
                // and the button slots are sent before the profile bytes.
                HID.ZalviriaCommand.StartCommand(ListDevice[0][0].ToString());
                SaveButton();
                SaveProfile();
                HID.ZalviriaCommand.EndCommand(ListDevice[0][0].ToString());

                // Shows the confirmation dialog using entry 129 of the first language table, with
                // Dialog1 shown and Dialog2 hidden.
                WarningDialog1Text.Text = HID.Language.LanguageArray[0][129];
                WarngingDialog.Visibility = Visibility.Visible;
                Dialog1.Visibility = Visibility.Visible;
                Dialog2.Visibility = Visibility.Hidden;
            }
            else if(btn.Name == "ProfileListAPPLY")
            {
                byte[] profileByte = null;
                byte[] buttonByte = null;
                string[] linkLines=null;
                TextBox textbox = null;
                // The profile to load is the entry of ProfileList_W that currently has keyboard
                // focus. The loop stops at the first such text box.
                for (int i = 0; i < ProfileList_W.Children.Count; i++)
                {
                    textbox = (TextBox)ProfileList_W.Children[i];
                    if (textbox.IsKeyboardFocused == true)
                    {
                        // A rename not confirmed with Return is dropped, as losing focus drops it,
                        // so the files of the stored name are read.
                        textbox.Text = FocusedProfileName;
                        profileByte = System.IO.File.ReadAllBytes(Define.MYPROFILES + textbox.Text + ".P");
                        buttonByte = System.IO.File.ReadAllBytes(Define.MYPROFILES + textbox.Text + ".B");
                        // The .L file is optional. When it cannot be read for any reason, two
                        // empty lines are passed instead, so this profile's link-program registry
                        // entry is still rewritten.
                        try { linkLines = System.IO.File.ReadAllLines(Define.MYPROFILES + textbox.Text + ".L"); }
                        catch (Exception)
                        {
                            linkLines = new String[] { "", "" };
                        }
                        HID.ZalviriaCommand.writeLinkProgramRegister(Define.Profile, linkLines, Define.Product, Define.Company);
                        break;
                    }
                }
                
                // With no focused entry, nothing was loaded and nothing is written.
                if (profileByte == null) return;
                // The file bytes are copied over the start of the current profile, so a shorter
                // file leaves the remaining bytes as they were. For profile 1, the button bytes
                // land from ProfileButtonData[2048] onward.
                for (int i = 0; i < profileByte.Length; ++i)
                {
                        ProfileData[Define.Profile][i] = profileByte[i];
                }
                for (int i = 0 ; i < buttonByte.Length ; ++i)
                {
                        ProfileButtonData[2048 * Define.Profile + i] = buttonByte[i];
                }
                // The loaded name becomes this profile's stored name before saving, so SaveButton
                // and SaveProfile write back to the same .B and .P files.
                SetRegSetting("Profile" + Define.Profile + "Name", textbox.Text);
                HID.ZalviriaCommand.StartCommand(ListDevice[0][0].ToString());
                SaveButton();
                SaveProfile();
                HID.ZalviriaCommand.EndCommand(ListDevice[0][0].ToString());
                InitProfileChange();
                WarningDialog1Text.Text = HID.Language.LanguageArray[0][129];
                WarngingDialog.Visibility = Visibility.Visible;
                Dialog1.Visibility = Visibility.Visible;
                Dialog2.Visibility = Visibility.Hidden;
                // ListingProfiles gets the loaded name here, where the other callers in this class
                // pass null.
                ListingProfiles(textbox.Text);
            }
        }


        /// <summary>
        /// Stores the chosen language in the registry and reapplies it to the window. An index of
        /// -1, as when the selection is cleared, does nothing.
        /// </summary>
        private void LanguageCom_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (LanguageCom.SelectedIndex != -1)
            {
                // CreateSubKey creates each missing level and also opens a key that already
                // exists. The key is closed once the language is stored.
                RegistryKey rk = Registry.CurrentUser.CreateSubKey(Define.RegistryPath);
                int prevlang = Convert.ToInt32(rk.GetValue("Language"));
                // Width 67 and code 1033 stay in place for any index beyond 3. Each of the four
                // listed entries sets its own combo box width.
                int Width = 67;
                int Language = 1033;
                switch (LanguageCom.SelectedIndex)
                {
                    case 0: Width = 90; Language = 1033; break;
                    case 1: Language = 1031; Width = 90; break;
                    case 2: Language = 2060; Width = 90; break;
                    case 3: Language = 2052; Width = 110; break;
                }
                LanguageCom.Width = Width;
                rk.SetValue("Language", Language.ToString());
                rk.Close();
                // When the stored code equals the new one, 1033 is passed to SetLanguage as the
                // previous code instead.
                if (prevlang == Language)
                {
                    prevlang = 1033;
                }
                HID.Language.SetLanguage(Main1.Children,prevlang, Language);
                // Once the language has been applied, the tray icon is closed and started again
                // and the three lists are rebuilt.
                NotifyIconObject.CloseNotifyIcon();
                NotifyIconObject.StartNotifyIcon(this);
                GetMyFaList();
                GetMyCUList();
                ListingProfiles(null);
            }
        }

        /// <summary>
        /// Resets to its default every button slot of the current profile that already holds the
        /// function in Data. A slot matches when its bytes 0, 1, 2, 4 and 5 equal Data[0] to
        /// Data[4]; byte 3 is left out of the comparison. The default comes from the same slot of
        /// ButtonDefault, so slot 2 copies ButtonDefault[1024] through [1535].
        /// </summary>
        private void Checkotherbutton(byte[] Data)
        {
            for (int i = 0; i < 4; ++i)
            {
                int RL = 512 * i + 2048 * Define.Profile;
                if (ProfileButtonData[RL + 0] == Data[0] && ProfileButtonData[RL + 1] == Data[1] && ProfileButtonData[RL + 2] == Data[2] && ProfileButtonData[RL + 4] == Data[3] && ProfileButtonData[RL + 5] == Data[4])
                {
                    for (int j = 0; j < 512; ++j)
                    {
                        ProfileButtonData[RL + j] = Properties.Resources.ButtonDefault[512 * i + j];
                    }
                }
            }
        }
        /// <summary>
        /// Uses the same match as Checkotherbutton but only reports the first matching slot of the
        /// current profile, 0 to 3, or -1 when no slot holds the function.
        /// </summary>
        private int Disablebutton(byte[] Data)
        {
            for (int i = 0; i < 4; ++i)
            {
                int RL = 512 * i + 2048 * Define.Profile;
                if (ProfileButtonData[RL + 0] == Data[0] && ProfileButtonData[RL + 1] == Data[1] && ProfileButtonData[RL + 2] == Data[2] && ProfileButtonData[RL + 4] == Data[3] && ProfileButtonData[RL + 5] == Data[4])
                {
                    return i;
                }
            }
            return -1;
        }
        /// <summary>
        /// Encodes the macro file Name.M into a 512-byte button slot of the given profile. It acts
        /// only when the label Key currently shows Name. The slot number comes from Key.Tag, so Tag
        /// 2 in profile 1 writes from ProfileButtonData[2560] onward.
        /// </summary>
        private void UpdateMacro(Label Key, String Name, byte Profile)
        {
            if (Key.Content.ToString() != Name) return;                
            int RL = 512 * Convert.ToByte(Key.Tag) + 2048 * Profile;
            byte scancode;
            byte[] data = new byte[512];
            for (int i = 0; i < data.Length; ++i)
            {
                data[i] = 0;
            }
            String[] source = System.IO.File.ReadAllLines(Define.MYCUSTOM + Name + ".M");
            // Every encoded macro starts with these three header bytes, followed by the entry
            // count in byte 3.
            data[0] = 0x08;
            data[1] = 0xFE;
            data[2] = 0x01;
            
            // The last three lines of the file are not read as events, so a 13-line file gives 10
            // entries. Each entry takes two bytes from byte 4 onward: entry j goes to data[4 + 2j]
            // and data[5 + 2j].
            data[3] = (byte)(source.Length-3);
            for (int j = 0; j < data[3]; ++j)
            {
                // Each line holds a key name, an action such as "Key down", a hex value and a
                // decimal code, separated by commas.
                String[] split = source[j].Split(',');
                // A line with five fields means the key itself was a comma that Split broke apart,
                // so the comma goes back into [0] and the fields are shifted back into their usual
                // positions.
                if (split.Length == 5)
                {
                    split[0] = ",";
                    split[1] = split[2];
                    split[2] = split[3];
                    split[3] = split[4];
                }
                // A delay line gives its time in split[1] with an "ms" suffix, so "Delay,50ms" is
                // encoded as GetButtonFWData(50, 0xC000, ...).
                if(split[0] == "Delay")
                {
                    GetButtonFWData(Convert.ToInt32(split[1].Replace("ms", "")), 0xC000, ref data[4 + j * 2], ref data[5 + j * 2]);
                }
                else if (Convert.ToInt32(split[3]) < 300)
                {
                    scancode = HID.Macro.GetKeyScanCode(split[0], split[1], Convert.ToInt32(split[2], 16));
                    // A scan code above 0x80 is sent with 0x80 taken off and the 0x4000 flag, so
                    // 0x85 becomes 0x05 with 0x4000. A code of 0x80 or below goes unchanged with
                    // 0x0000.
                    if (scancode > 0x80)
                    {
                        GetButtonFWData(scancode - 0x80, 0x4000, ref data[4 + j * 2], ref data[5 + j * 2]);
                    }
                    else
                    {
                        GetButtonFWData(scancode, 0x0000, ref data[4 + j * 2], ref data[5 + j * 2]);
                    }
                    
                }
                else
                {
                    scancode = HID.Macro.GetKeyScanCode(split[0], split[1], Convert.ToInt32(split[2], 16));
                    // Codes 301 to 305 each set one bit (0x01, 0x02, 0x04, 0x08 and 0x10), with
                    // 0x2000 for "Key down" and 0x6000 for "Key up". Any other action, or a code
                    // above 305, leaves the entry's two bytes at zero.
                    if (Convert.ToInt32(split[3]) == 301)
                    {
                        if (split[1] == "Key down")
                        {
                            GetButtonFWData(0x01, 0x2000, ref data[4 + j * 2], ref data[5 + j * 2]);
                        }
                        else if (split[1] == "Key up")
                        {
                            GetButtonFWData(0x01, 0x6000, ref data[4 + j * 2], ref data[5 + j * 2]);
                        }
                    }
                    else if (Convert.ToInt32(split[3]) == 302)
                    {
                        if (split[1] == "Key down")
                        {
                            GetButtonFWData(0x02, 0x2000, ref data[4 + j * 2], ref data[5 + j * 2]);
                        }
                        else if (split[1] == "Key up")
                        {
                            GetButtonFWData(0x02, 0x6000, ref data[4 + j * 2], ref data[5 + j * 2]);
                        }
                    }
                    else if (Convert.ToInt32(split[3]) == 303)
                    {
                        if (split[1] == "Key down")
                        {
                            GetButtonFWData(0x04, 0x2000, ref data[4 + j * 2], ref data[5 + j * 2]);
                        }
                        else if (split[1] == "Key up")
                        {
                            GetButtonFWData(0x04, 0x6000, ref data[4 + j * 2], ref data[5 + j * 2]);
                        }
                    }
                    else if (Convert.ToInt32(split[3]) == 304)
                    {
                        if (split[1] == "Key down")
                        {
                            GetButtonFWData(0x08, 0x2000, ref data[4 + j * 2], ref data[5 + j * 2]);
                        }
                        else if (split[1] == "Key up")
                        {
                            GetButtonFWData(0x08, 0x6000, ref data[4 + j * 2], ref data[5 + j * 2]);
                        }
                    }
                    else if (Convert.ToInt32(split[3]) == 305)
                    {
                        if (split[1] == "Key down")
                        {
                            GetButtonFWData(0x10, 0x2000, ref data[4 + j * 2], ref data[5 + j * 2]);
                        }
                        else if (split[1] == "Key up")
                        {
                            GetButtonFWData(0x10, 0x6000, ref data[4 + j * 2], ref data[5 + j * 2]);
                        }
                    }
                }                
            }
            // The finished buffer replaces the whole 512-byte block at RL, so nothing from the
            // previous contents of the slot remains.
            for (int i = 0; i < data.Length; ++i)
            {
                ProfileButtonData[i + RL] = data[i];
            }
        }
        /// <summary>
        /// Handles clicks on combo box items by name: the three light modes, the profile page, the
        /// sub-pages PC_1 to PC_7, and the DPICYCLE items that assign the DPI-cycle function to a
        /// button.
        /// </summary>
        private void ComboBoxItem_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            ComboBoxItem cmb = (ComboBoxItem)sender;
            if(cmb.Name == "No_effect")
            {
                // Side, bottom and logo LEDs always get the same mode byte: 0x01, 0x02 or 0x03 for
                // the three items.
                ProfileData[Define.Profile][Define.SIDELED] = 0x01;
                ProfileData[Define.Profile][Define.BOTTOMLED] = 0x01;
                ProfileData[Define.Profile][Define.LOGOLED] = 0x01;
            }
            else if(cmb.Name == "Breathing")
            {
                ProfileData[Define.Profile][Define.SIDELED] = 0x02;
                ProfileData[Define.Profile][Define.BOTTOMLED] = 0x02;
                ProfileData[Define.Profile][Define.LOGOLED] = 0x02;
            }
            else if (cmb.Name == "Streamer")
            {
                ProfileData[Define.Profile][Define.SIDELED] = 0x03;
                ProfileData[Define.Profile][Define.BOTTOMLED] = 0x03;
                ProfileData[Define.Profile][Define.LOGOLED] = 0x03;
            }
            else if(cmb.Name == "profile_C")
            {
                Profile_child.Visibility = Visibility.Visible;
                // Re-selecting the same index by way of -1 makes Profile_child_SelectionChanged
                // run again, so the current sub-page is shown anew.
                int T = Profile_child.SelectedIndex;
                Profile_child.SelectedIndex = -1;
                Profile_child.SelectedIndex = T;
            }
            else if(cmb.Name == "PC_1" || cmb.Name == "PC_2" || cmb.Name == "PC_3" || cmb.Name == "PC_4" || cmb.Name == "PC_5" || cmb.Name == "PC_6" || cmb.Name == "PC_7")
            {
                // All sub-page panels are hidden first, so only the chosen one remains visible;
                // PC_7 shows none.
                PS_1.Visibility = Visibility.Hidden;
                PS_2.Visibility = Visibility.Hidden;
                PS_3.Visibility = Visibility.Hidden;
                PS_4.Visibility = Visibility.Hidden;
                PS_5.Visibility = Visibility.Hidden;
                PS_6.Visibility = Visibility.Hidden;
                if (cmb.Name == "PC_1")
                {
                    LabelSet.BackGround(Main, new Uri(@"pack://application:,,,/Resources/background3.png"));
                    PS_1.Visibility = Visibility.Visible;
                }
                else if(cmb.Name == "PC_2")
                {
                    LabelSet.BackGround(Main, new Uri(@"pack://application:,,,/Resources/background1.png"));
                    DPICYCLE_C.SelectedIndex = 0;
                    InitProfileChange();
                    PS_2.Visibility = Visibility.Visible;
                }
                else if(cmb.Name == "PC_3")
                {
                    LabelSet.BackGround(Main, new Uri(@"pack://application:,,,/Resources/background3.png"));
                    AIM_Slider.Value = ProfileData[Define.Profile][Define.DPI_SNIPER];
                    PS_3.Visibility = Visibility.Visible;
                }
                else if(cmb.Name == "PC_4")
                {
                    LabelSet.BackGround(Main, new Uri(@"pack://application:,,,/Resources/background1.png"));
                    PS_4.Visibility = Visibility.Visible;
                }
                else if (cmb.Name == "PC_5")
                {
                    // Angle snap shows as off only when its byte is 0x00; any other value shows as
                    // on.
                    if(ProfileData[Define.Profile][Define.AngleSnap] == 0x00)
                    {
                        LabelSet.BackGround(ANG_IMG, new Uri(@"pack://application:,,,/Resources/Share/anglesnap_off.png"));
                        ANS_OFF.IsChecked = true;
                    }
                    else
                    {
                        LabelSet.BackGround(ANG_IMG, new Uri(@"pack://application:,,,/Resources/Share/anglesnap_on.png"));
                        ANS_ON.IsChecked = true;
                    }
                    LabelSet.BackGround(Main, new Uri(@"pack://application:,,,/Resources/background1.png"));
                    PS_5.Visibility = Visibility.Visible;
                }
                else if(cmb.Name == "PC_6")
                {
                    PS_6.Visibility = Visibility.Visible;
                    LabelSet.BackGround(Main, new Uri(@"pack://application:,,,/Resources/background1.png"));
                }
                else if(cmb.Name == "PC_7")
                {
                    LabelSet.BackGround(Main, new Uri(@"pack://application:,,,/Resources/background1.png"));
                }
            }
            // This test runs separately from the chain above. A DPICYCLE item carries its slot
            // number after the prefix, so "DPICYCLE2" targets slot 2 and "DPICYCLE0" removes the
            // function.
            if (cmb.Name.Contains("DPICYCLE"))
            {
                // data holds the five comparison bytes of the DPI-cycle function. Bytes 5 to 10
                // stay zero and are written into the slot as well, and EntryCount goes into byte
                // 3.
                byte[] data = new byte[11];
                byte EntryCount = 0x01;
                data[0] = 9;
                data[1] = 30;
                data[2] = 1;
                data[3] = 4;
                data[4] = 48;
                int button = Convert.ToInt32(cmb.Name.Replace("DPICYCLE", ""));
                // Any slot that already holds this function is reset to its default before the
                // function is placed on the chosen button.
                Checkotherbutton(data);
                switch (button)
                {
                    case 0:
                        // Slot 0 means clear: the slot still holding the function is looked up,
                        // and if there is none the handler returns without calling
                        // InitProfileChange. Otherwise that slot keeps byte 0 = 9 and gets zeros
                        // in bytes 1, 2, 4 and 5.
                        button = Disablebutton(data);
                        if (button == -1) return;
                        data[0] = 9;
                        data[1] = 0;
                        data[2] = 0;
                        data[3] = 0;
                        data[4] = 0;
                        break;
                    case 1: button = 1;
                        break;
                    case 2: button = 2;
                        break;
                    case 3: button = 3;
                        break;
                }
                // Only the first 12 bytes of the slot are written. For slot 3 of profile 1, these
                // are ProfileButtonData[3584] through [3595].
                int RL = 512 * button + 2048 * Define.Profile;
                ProfileButtonData[RL + 0] = data[0];
                ProfileButtonData[RL + 1] = data[1];
                ProfileButtonData[RL + 2] = data[2];
                ProfileButtonData[RL + 3] = EntryCount;
                ProfileButtonData[RL + 4] = data[3];
                ProfileButtonData[RL + 5] = data[4];
                ProfileButtonData[RL + 6] = data[5];
                ProfileButtonData[RL + 7] = data[6];
                ProfileButtonData[RL + 8] = data[7];
                ProfileButtonData[RL + 9] = data[8];
                ProfileButtonData[RL + 10] = data[9];
                ProfileButtonData[RL + 11] = data[10];
                InitProfileChange();
            }
        }

        /// <summary>
        /// Sets the color bytes of the current profile for the chosen effect; these are seven RGB
        /// triples at offsets 20 to 40. Effects 0 and 1 fill all seven with the picker's color,
        /// effect 2 restores the defaults and locks the picker, and effect 3 keeps the stored
        /// colors and locks the picker. Only effect 0 hides the speed control.
        /// </summary>
        private void LEDEFFECT_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PULSE_ColorControl.IsEnabled = true;
            if (LEDEFFECT.SelectedIndex == 0)
            {
                Speed.Visibility = Visibility.Hidden;
                Bright.Visibility = Visibility.Visible;
                for (int i = 0; i < 7; ++i)
                {
                    // Triple i starts at 20 + 3i, so the last one, i = 6, uses bytes 38, 39 and
                    // 40.
                    ProfileData[Define.Profile][20 + i * 3] = PULSE_ColorControl.Red;
                    ProfileData[Define.Profile][21 + i * 3] = PULSE_ColorControl.Green;
                    ProfileData[Define.Profile][22 + i * 3] = PULSE_ColorControl.Blue;
                }
            }
            else if(LEDEFFECT.SelectedIndex == 1)
            {
                Speed.Visibility = Visibility.Visible;
                Bright.Visibility = Visibility.Visible;
                for (int i = 0; i < 7; ++i)
                {
                    ProfileData[Define.Profile][20 + i * 3] = PULSE_ColorControl.Red;
                    ProfileData[Define.Profile][21 + i * 3] = PULSE_ColorControl.Green;
                    ProfileData[Define.Profile][22 + i * 3] = PULSE_ColorControl.Blue;
                }
            }
            else if (LEDEFFECT.SelectedIndex == 2)
            {
                Speed.Visibility = Visibility.Visible;
                Bright.Visibility = Visibility.Visible;
                PULSE_ColorControl.IsEnabled = false;
                for (int i = 0; i < 21; ++i)
                {
                    ProfileData[Define.Profile][20 + i] = Properties.Resources.ProfileDefault[20 + i];
                }
            }
            else if (LEDEFFECT.SelectedIndex == 3)
            {
                Speed.Visibility = Visibility.Visible;
                Bright.Visibility = Visibility.Visible;
                PULSE_ColorControl.IsEnabled = false;
            }
        }


        /// <summary>
        /// Stores the moved slider's value into the current profile and updates its label or timer.
        /// </summary>
        private void Slider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            Slider slider = (Slider)sender;
            // Truncating a value that has a fraction raises ValueChanged again, so the handler
            // runs once more with the whole number. Both passes then store the same value.
            slider.Value = (int)slider.Value;
            if (slider.Name  == "BrightBar")
            {
                ProfileData[Define.Profile][Define.LED_BRIGHT] = (byte)BrightBar.Value;
            }
            else if (slider.Name  == "SpeedBar")
            {
                ProfileData[Define.Profile][Define.LED_SPEED] = (byte)SpeedBar.Value;
                // The light animation interval is 12 ms per step plus one, so speed 4 gives 12 × 5
                // = 60 ms between ticks.
                LightAnime.Interval = new TimeSpan(0, 0, 0, 0, (int)(12 * (SpeedBar.Value + 1)));
            }
            else if (slider.Name == "DPIBar")
            {
                // The DPI bar edits whichever of the four DPI slots DPILEVEL selects. A level
                // outside 0 to 3 stores nothing but still moves the label.
                switch (ProfileData[Define.Profile][Define.DPILEVEL])
                {
                    case 0:
                        ProfileData[Define.Profile][Define.DPI1] = HID.Functions.ConvertUIToPMW3325Value((byte)DPIBar.Value);
                        break;
                    case 1:
                        ProfileData[Define.Profile][Define.DPI2] = HID.Functions.ConvertUIToPMW3325Value((byte)DPIBar.Value);
                        break;
                    case 2:
                        ProfileData[Define.Profile][Define.DPI3] = HID.Functions.ConvertUIToPMW3325Value((byte)DPIBar.Value);
                        break;
                    case 3:
                        ProfileData[Define.Profile][Define.DPI4] = HID.Functions.ConvertUIToPMW3325Value((byte)DPIBar.Value);
                        break;
                }
                DPIValue.Margin = new Thickness(10 + (DPIBar.Value * 6.8), 238, 0, 0);
                DPIValue.Content = (DPIBar.Value + 1) * 100;
            }
            else if(slider.Name == "PollingBar")
            {
                // Polling steps 0 to 3 are stored as 0x08, 0x04, 0x02 and 0x01, and
                // Profile_child_SelectionChanged maps them back.
                switch((int)PollingBar.Value)
                {
                    case 0: ProfileData[Define.Profile][Define.POLLING] = 0x08; break;
                    case 1: ProfileData[Define.Profile][Define.POLLING] = 0x04; break;
                    case 2: ProfileData[Define.Profile][Define.POLLING] = 0x02; break;
                    case 3: ProfileData[Define.Profile][Define.POLLING] = 0x01; break;
                }
            }
            else if(slider.Name == "AIM_Slider")
            {
                ProfileData[Define.Profile][Define.DPI_SNIPER] = (byte)slider.Value;
                // The sniper label moves 2.3 units per step and counts in 50s, so a value of 3
                // places it at 15 + 6.9 = 21.9 and shows (3 + 1) × 50 = 200.
                AIMValue.Margin = new Thickness(15 + (AIM_Slider.Value * 2.3), 238, 0, 0);
                AIMValue.Content = (AIM_Slider.Value + 1) * 50;
            }
        }
        /// <summary>
        /// Hides all six sub-pages and then shows the one for the Profile_child selection. Index 0
        /// shows PS_1 with the active DPI slot loaded into the bar, 1 shows PS_2, 2 shows PS_4 with
        /// the polling bar, and 4 shows PS_5. Indexes 5 and 6 only change the background, while
        /// index 3 and -1 leave every sub-page hidden.
        /// </summary>
        private void Profile_child_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            PS_1.Visibility = Visibility.Hidden;
            PS_2.Visibility = Visibility.Hidden;
            PS_3.Visibility = Visibility.Hidden;
            PS_4.Visibility = Visibility.Hidden;
            PS_5.Visibility = Visibility.Hidden;
            PS_6.Visibility = Visibility.Hidden;
            byte DPILEVEL;

            
            if (Profile_child.SelectedIndex == 0)
            {
                LabelSet.BackGround(Main, new Uri(@"pack://application:,,,/Resources/background3.png"));
                PS_1.Visibility = Visibility.Visible;
                DPILEVEL = ProfileData[Define.Profile][Define.DPILEVEL];
                switch(DPILEVEL)
                {
                    case 0:
                        DPI1.IsChecked = true;
                        // If this changes the bar, Slider_ValueChanged also runs and stores the
                        // value back into the same DPI slot through the reverse conversion.
                        DPIBar.Value = HID.Functions.ConvertPMW3325ValueToUI(ProfileData[Define.Profile][Define.DPI1]);
                        break;
                    case 1:
                        DPI2.IsChecked = true;
                        DPIBar.Value = HID.Functions.ConvertPMW3325ValueToUI(ProfileData[Define.Profile][Define.DPI2]);
                        break;
                    case 2:
                        DPI3.IsChecked = true;
                        DPIBar.Value = HID.Functions.ConvertPMW3325ValueToUI(ProfileData[Define.Profile][Define.DPI3]);
                        break;
                    case 3:
                        DPI4.IsChecked = true;
                        DPIBar.Value = HID.Functions.ConvertPMW3325ValueToUI(ProfileData[Define.Profile][Define.DPI4]);
                        break;
                }
            }
            else if (Profile_child.SelectedIndex == 1)
            {
                LabelSet.BackGround(Main, new Uri(@"pack://application:,,,/Resources/background1.png"));
                PS_2.Visibility = Visibility.Visible;
            }
            else if (Profile_child.SelectedIndex == 2)
            {
                LabelSet.BackGround(Main, new Uri(@"pack://application:,,,/Resources/background1.png"));
                byte time = ProfileData[Define.Profile][Define.POLLING];
                // A stored polling byte other than 8, 4, 2 or 1 leaves the bar where it was.
                switch (time)
                {
                    case 8: PollingBar.Value = 0; break;
                    case 4: PollingBar.Value = 1; break;
                    case 2: PollingBar.Value = 2; break;
                    case 1: PollingBar.Value = 3; break;
                }
                PS_4.Visibility = Visibility.Visible;
            }
            else if (Profile_child.SelectedIndex == 4)
            {
                LabelSet.BackGround(Main, new Uri(@"pack://application:,,,/Resources/background1.png"));
                PS_5.Visibility = Visibility.Visible;
            }
            else if (Profile_child.SelectedIndex == 5)
            {
                LabelSet.BackGround(Main, new Uri(@"pack://application:,,,/Resources/background1.png"));
            }
            else if (Profile_child.SelectedIndex == 6)
            {
                LabelSet.BackGround(Main, new Uri(@"pack://application:,,,/Resources/background1.png"));
            }
        }
    }
}
