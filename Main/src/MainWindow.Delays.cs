/*
 * Handles several MainWindow UI events. It edits the pulse colour and resets button slots, writing
 * bytes into the current profile inside ProfileData and ProfileButtonData, where each profile
 * takes 2048 bytes of ProfileButtonData. It keeps the delay editor's preset buttons, slider and
 * text box in step, and places delay items into CUS_PANEL. It also resets a profile from embedded
 * defaults and imports a profile file set. After the button or profile data is rewritten,
 * InitProfileChange is called so the rest of the window picks up the new bytes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Microsoft.Win32;

namespace Main
{
    public partial class MainWindow : Window
    {
        /// <summary>
        /// Turns the hex text into red, green and blue channels and copies them into the current
        /// profile. For example "FF8000" gives 255, 128 and 0.
        /// </summary>
        private void PULSE_RGB_TextChanged(object sender, TextChangedEventArgs e)
        {
            TextBox rgb_tb = (TextBox)sender;

            try
            {
                // An empty box becomes "000000" so that the six-digit branch below runs and all
                // channels go to zero.
                if (rgb_tb.Text == "") rgb_tb.Text = "000000";

                // Assigning Text inside this handler raises TextChanged again whenever the value
                // changes; the second pass finds nothing left to strip.
                rgb_tb.Text = new Regex("[^A-Fa-f0-9]").Replace(rgb_tb.Text, "");
            }
            catch (Exception)
            {
                rgb_tb.Text = "000000";
            }

            // Any length other than six leaves PULSE_R, PULSE_G and PULSE_B as they were, so a
            // half-typed value like "FF80" keeps the previous colour.
            if (rgb_tb.Text.Length == 6)
            {
                PULSE_R.Text = Convert.ToByte(rgb_tb.Text.Substring(0, 2), 16).ToString();
                PULSE_G.Text = Convert.ToByte(rgb_tb.Text.Substring(2, 2), 16).ToString();
                PULSE_B.Text = Convert.ToByte(rgb_tb.Text.Substring(4, 2), 16).ToString();
            }

            // These read back the decimal text written just above, or left over from an earlier
            // complete value.
            PULSE_ColorControl.Red = Convert.ToByte(PULSE_R.Text);
            PULSE_ColorControl.Green = Convert.ToByte(PULSE_G.Text);
            PULSE_ColorControl.Blue = Convert.ToByte(PULSE_B.Text);

            // Seven identical RGB triplets are stored from index 20, so the last one (i = 6) fills
            // indexes 38, 39 and 40.
            for (int i = 0; i < 7; i++)
            {
                ProfileData[Define.Profile][20 + i * 3] = PULSE_ColorControl.Red;
                ProfileData[Define.Profile][21 + i * 3] = PULSE_ColorControl.Green;
                ProfileData[Define.Profile][22 + i * 3] = PULSE_ColorControl.Blue;
            }
        }

        private void NoDevice_IsVisibleChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            // The main grid is hidden while the no-device element is showing, and shown again when
            // it disappears.
            if ((bool)e.NewValue)
            {
                Main_G.Visibility = Visibility.Hidden;
            }
            else
            {
                Main_G.Visibility = Visibility.Visible;
            }
        }

        private void Function_Delete(object sender, RoutedEventArgs e)
        {
            if (sender is Button)
            {
                Button but = (Button)sender;
                // The slot is overwritten in every branch that continues; the zero only covers the
                // B1_D case.
                byte slot = 0;
                byte[] block = new byte[512];

                // Each name selects a slot and a default code. B8_D uses slot 8, so slot 7
                // is never written here. An unknown name returns before InitProfileChange runs.
                if (but.Name == "B1_D")
                {
                    slot = 0;
                    block[0] = 0;
                    block[1] = 0;
                    block[2] = 0;
                    block[3] = 1;
                    block[4] = 32;
                }
                else if (but.Name == "B2_D")
                {
                    slot = 1;
                    block[0] = 0;
                    block[1] = 0;
                    block[2] = 0;
                    block[3] = 2;
                    block[4] = 32;
                }
                else if (but.Name == "B3_D")
                {
                    slot = 2;
                    block[0] = 0;
                    block[1] = 0;
                    block[2] = 0;
                    block[3] = 4;
                    block[4] = 32;
                }
                else if (but.Name == "B4_D")
                {
                    slot = 3;
                    block[0] = 9;
                    block[1] = 0;
                    block[2] = 1;
                    block[3] = 5;
                    block[4] = 48;
                }
                else if (but.Name == "B5_D")
                {
                    slot = 4;
                    block[0] = 0;
                    block[1] = 0;
                    block[2] = 0;
                    block[3] = 8;
                    block[4] = 32;
                }
                else if (but.Name == "B6_D")
                {
                    slot = 5;
                    block[0] = 9;
                    block[1] = 0;
                    block[2] = 1;
                    block[3] = 5;
                    block[4] = 48;
                }
                else if (but.Name == "B7_D")
                {
                    slot = 6;
                    block[0] = 9;
                    block[1] = 0;
                    block[2] = 1;
                    block[3] = 6;
                    block[4] = 48;
                }
                else if (but.Name == "B8_D")
                {
                    slot = 8;
                    block[0] = 9;
                    block[1] = 0;
                    block[2] = 1;
                    block[3] = 12;
                    block[4] = 48;
                }
                else
                {
                    return;
                }

                // Each button owns a 512-byte block and each profile spans 2048 bytes, so B3_D in
                // profile 1 starts at 512 * 2 + 2048 = 3072.
                int offset = 512 * slot + 2048 * Define.Profile;

                ProfileButtonData[offset + 0] = block[0];
                ProfileButtonData[offset + 1] = block[1];
                ProfileButtonData[offset + 2] = block[2];
                // Byte 3 is always 1, so block[3] and [4] move up one place.
                // block[5..10] are still zero from the new array, which clears bytes 6 to
                // 11. Only the first 12 bytes of the block are written.
                ProfileButtonData[offset + 3] = 1;
                ProfileButtonData[offset + 4] = block[3];
                ProfileButtonData[offset + 5] = block[4];
                ProfileButtonData[offset + 6] = block[5];
                ProfileButtonData[offset + 7] = block[6];
                ProfileButtonData[offset + 8] = block[7];
                ProfileButtonData[offset + 9] = block[8];
                ProfileButtonData[offset + 10] = block[9];
                ProfileButtonData[offset + 11] = block[10];
            }

            // This runs after any known button name and also when the sender is not a Button at
            // all.
            InitProfileChange();
        }

        /// <summary>
        /// Maps a preset button's label to a number of milliseconds in the text box. For example
        /// "1s" becomes "1000", and an unlisted label leaves the box unchanged. The new text then
        /// goes through TimeEdit_TextBox_TextChanged, which moves the slider.
        /// </summary>
        private void EditTimeButton_Click(object sender, RoutedEventArgs e)
        {
            Button but = (Button)sender;

            if (but.Content.ToString() == "0ms")
            {
                TimeEdit_TextBox.Text = "0";
            }
            else if (but.Content.ToString() == "5ms")
            {
                TimeEdit_TextBox.Text = "5";
            }
            else if (but.Content.ToString() == "10ms")
            {
                TimeEdit_TextBox.Text = "10";
            }
            else if (but.Content.ToString() == "20ms")
            {
                TimeEdit_TextBox.Text = "20";
            }
            else if (but.Content.ToString() == "50ms")
            {
                TimeEdit_TextBox.Text = "50";
            }
            else if (but.Content.ToString() == "100ms")
            {
                TimeEdit_TextBox.Text = "100";
            }
            else if (but.Content.ToString() == "250ms")
            {
                TimeEdit_TextBox.Text = "250";
            }
            else if (but.Content.ToString() == "500ms")
            {
                TimeEdit_TextBox.Text = "500";
            }
            else if (but.Content.ToString() == "1s")
            {
                TimeEdit_TextBox.Text = "1000";
            }
            else if (but.Content.ToString() == "5s")
            {
                TimeEdit_TextBox.Text = "5000";
            }
            else if (but.Content.ToString() == "10s")
            {
                TimeEdit_TextBox.Text = "10000";
            }
        }

        private void TimeDelaySlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The cast drops any fraction. Setting the text fires TimeEdit_TextBox_TextChanged,
            // which writes the whole number back to the slider, and the two handlers settle once
            // text and value agree.
            TimeEdit_TextBox.Text = ((int)TimeDelaySlider.Value).ToString();
        }

        private void TimeEdit_TextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            try
            {
                // An empty box becomes "0" before filtering so the parse below always has digits
                // to read.
                if (TimeEdit_TextBox.Text == "") TimeEdit_TextBox.Text = "0";

                // Only digits survive, so "12a5" becomes "125", and the box cannot hold a minus
                // sign.
                TimeEdit_TextBox.Text = new Regex("[^0-9]").Replace(TimeEdit_TextBox.Text, "");
            }
            catch (Exception)
            {
                // Any exception during filtering falls back to zero.
                TimeEdit_TextBox.Text = "0";
            }

            // A digit string too long for an int is above the slider's range, so it takes the
            // maximum. The slider clamps the value to its range, so reading it back shows the
            // clamped number in the box.
            TimeDelaySlider.Value = int.TryParse(TimeEdit_TextBox.Text, out int Delay) ? Delay : TimeDelaySlider.Maximum;
            TimeEdit_TextBox.Text = ((int)TimeDelaySlider.Value).ToString();
        }

        private void Time_APLY_Click(object sender, RoutedEventArgs e)
        {
            // Every child of CUS_PANEL is cast to Grid. The grid at TimeDelayItemAddress is the
            // item the editor was opened for.
            Grid grid = (Grid)CUS_PANEL.Children[TimeDelayItemAddress];

            for (int i = 0; grid.Children.Count > i; i++)
            {
                if (grid.Children[i] is RadioButton)
                {
                    RadioButton set = (RadioButton)grid.Children[i];

                    // A RadioButton whose label contains "ms" is already a delay, so it is
                    // rewritten in place. With 50 in the box its label becomes "50\nms" and its
                    // tag becomes "Delay,50ms".
                    if (set.Content.ToString().Contains("ms"))
                    {
                        set.Content = TimeEdit_TextBox.Text + "\nms";
                        set.Tag = "Delay," + TimeEdit_TextBox.Text + "ms";
                    }
                    else
                    {
                        // Otherwise a new delay icon is inserted at the same index, which pushes
                        // the chosen item down one place. One delay is inserted for each non-delay
                        // RadioButton found in that grid.
                        CUS_PANEL.Children.Insert(TimeDelayItemAddress, CreateCUS_KEYICON(TimeEdit_TextBox.Text, 2, false, "Delay," + TimeEdit_TextBox.Text + "ms"));
                    }
                }
            }

            // The editor closes whether or not anything was changed.
            Time_EDIT_G.Visibility = Visibility.Hidden;
        }

        private void Time_APLY_ALL_Click(object sender, RoutedEventArgs e)
        {
            // First pass: each grid holding a delay RadioButton is removed. The i-- rechecks the
            // index that the next grid slid into, and the break leaves the inner loop because that
            // grid is gone.
            for (int i = 0; CUS_PANEL.Children.Count > i; i++)
            {
                Grid CUS_G = (Grid)CUS_PANEL.Children[i];

                for (int j = 0; CUS_G.Children.Count > j; j++)
                {
                    if (CUS_G.Children[j] is RadioButton)
                    {
                        if (((RadioButton)CUS_G.Children[j]).Content.ToString().Contains("ms"))
                        {
                            CUS_PANEL.Children.RemoveAt(i);
                            i--;
                            break;
                        }
                    }
                }
            }
            
            // Second pass: a delay is placed before each item. With single-button items A, B and
            // C, the panel becomes D, A, D, B, D, C.
            for (int i = 0; CUS_PANEL.Children.Count > i; i++)
            {
                Grid CUS_G = (Grid)CUS_PANEL.Children[i];

                for (int j = 0; CUS_G.Children.Count > j; j++)
                {
                    if (CUS_G.Children[j] is RadioButton)
                    {
                        RadioButton RB = (RadioButton)CUS_G.Children[j];

                        // At the first item a delay goes in front of it, and i steps past the new
                        // delay onto the original item.
                        if (i == 0)
                        {
                            CUS_PANEL.Children.Insert(i, CreateCUS_KEYICON(TimeEdit_TextBox.Text, 2, false, "Delay," + TimeEdit_TextBox.Text + "ms"));
                            
                            i += 1;

                            continue;
                        }
                        else
                        {
                            // For later items, a delay is inserted only when the preceding grid
                            // holds a RadioButton and the current one is not itself a delay. One
                            // delay is inserted for each RadioButton in that preceding grid.
                            Grid prevGrid = (Grid)CUS_PANEL.Children[i - 1];

                            for (int z = 0; prevGrid.Children.Count > z; z++)
                            {
                                if ((prevGrid.Children[z] is RadioButton) && (!RB.Content.ToString().Contains("ms")))
                                {
                                    CUS_PANEL.Children.Insert(i, CreateCUS_KEYICON(TimeEdit_TextBox.Text, 2, false, "Delay," + TimeEdit_TextBox.Text + "ms"));
                                    i++;

                                }
                            }

                            continue;
                        }
                    }
                }
            }

            Time_EDIT_G.Visibility = Visibility.Hidden;
        }

        private void Time_CANCEL_Click(object sender, RoutedEventArgs e)
        {
            Time_EDIT_G.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Closes the warning overlay together with both dialogs.
        /// </summary>
        private void WarningDialog1_Button(object sender, RoutedEventArgs e)
        {
            WarngingDialog.Visibility = Visibility.Hidden;
            Dialog1.Visibility = Visibility.Hidden;
            Dialog2.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Copies the embedded defaults over the current profile and refreshes the window. The
        /// ProfileData copy runs for the profile array's length, so ProfileDefault must be at least
        /// that long. The ButtonDefault copy runs for the resource's own length, starting at that
        /// profile's 2048-byte area.
        /// </summary>
        private void RESET_ALL_SETTING(object sender, RoutedEventArgs e)
        {
            for (int i = 0; ProfileData[Define.Profile].Length > i; i++)
            {
                ProfileData[Define.Profile][i] = Properties.Resources.ProfileDefault[i];
            }

            for (int i = 0; Properties.Resources.ButtonDefault.Length > i; i++)
            {
                ProfileButtonData[2048 * Define.Profile + i] = Properties.Resources.ButtonDefault[i];
            }

            InitProfileChange();

            WarngingDialog.Visibility = Visibility.Hidden;

            Dialog2.Visibility = Visibility.Hidden;
        }

        /// <summary>
        /// Copies a chosen profile file and its companion .B and .L files into Define.MYPROFILES,
        /// then relists the profiles.
        /// </summary>
        private void ImportProfile(object sender, RoutedEventArgs e)
        {
            string tmp = null;

            // The name of the focused profile text box is captured before the dialog opens, so the
            // list can be rebuilt around it if the dialog is cancelled. Every child of
            // ProfileList_W is cast to TextBox.
            if (ProfileList_W.Children.Count > 0)
            {
                for (int i = 0; ProfileList_W.Children.Count > i; i++)
                {
                    if (((TextBox)ProfileList_W.Children[i]).IsKeyboardFocused)
                    {
                        tmp = ((TextBox)ProfileList_W.Children[i]).Text;

                        break;
                    }
                }
            }

            try
            {
                OpenFileDialog openFileDialog = new OpenFileDialog();
                openFileDialog.DereferenceLinks = true;
                openFileDialog.Filter = "Profile File (*.p)|*.p";
                openFileDialog.ValidateNames = true;

                if ((bool)openFileDialog.ShowDialog() && openFileDialog.FileName != "")
                {
                    try
                    {
                        // File.Copy without an overwrite flag throws when the target exists. In
                        // that case the existing file is kept, and the error is swallowed so the
                        // other copies still run.
                        System.IO.File.Copy(openFileDialog.FileName, Define.MYPROFILES + openFileDialog.SafeFileName);
                    }
                    catch (Exception)
                    { }

                    try
                    {
                        // The last two characters of the name are dropped, which is the ".p" for a
                        // file picked through the filter. For example "work.p" brings along
                        // "work.B" and "work.L", and each missing companion fails on its own.
                        System.IO.File.Copy(openFileDialog.FileName.Remove(openFileDialog.FileName.Length - 2, 2) + ".B", Define.MYPROFILES + openFileDialog.SafeFileName.Remove(openFileDialog.SafeFileName.Length - 2, 2) + ".B");
                    }
                    catch (Exception)
                    { }

                    try
                    {
                        System.IO.File.Copy(openFileDialog.FileName.Remove(openFileDialog.FileName.Length - 2, 2) + ".L", Define.MYPROFILES + openFileDialog.SafeFileName.Remove(openFileDialog.SafeFileName.Length - 2, 2) + ".L");
                    }
                    catch (Exception)
                    { }

                    // The list is rebuilt around the imported name without its extension, "work"
                    // in the example above.
                    ListingProfiles(openFileDialog.SafeFileName.Remove(openFileDialog.SafeFileName.Length - 2, 2));
                }
                else
                {
                    if (tmp != null) ListingProfiles(tmp);
                }
            }
            catch (SystemException)
            { }
        }
    }
}
