/*
 * Turns a label dropped onto one of four button labels into bytes in ProfileButtonData, the button
 * table that the window holds for each profile. The drop handler finds the target's block from the
 * target's Tag and Define.Profile. For a macro it reads the macro file and encodes it line by line
 * into a full 512-byte block. For a named function it writes a fixed 12-byte record, using
 * GetButtonFWData to fill each two-byte entry. Macro drops also pass the macro name to
 * SetRegSetting. A separate click handler opens the system mouse control panel applet for two
 * named buttons.
 */
using HID;
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;
using Microsoft.Win32;
using UILib;
using SA = System.Windows.Application;

namespace Main
{
    /// <summary>
    /// MainWindow.xaml 的互動邏輯
    /// </summary>
    public partial class MainWindow : Window
    {
        #region Drag Drop
        /// <summary>
        /// Runs when a label is dropped on LKEY, RKEY, MKEY or KEY4, which is the sender. The
        /// dragged Label's Tag names the function and the sender's Tag picks the button block. The
        /// button bytes are only written into ProfileButtonData at offset RL, so any code that uses
        /// that buffer sees the new function only after this handler returns.
        /// </summary>
        private void LKEY_Drop(object sender, DragEventArgs e)
        {
            // The cast throws if the sender is not a Label. The label's Name decides which name
            // label and which stroke the branches below touch.
            Label label = (Label)sender;
            // The background is reset to the HOT_N image before any check. It is therefore
            // restored even on the early returns below, and when the drop carries no Label.
            LabelSet.BackGround(label, new Uri("pack://application:,,,/Resources/Share/HOT_N.png"));
            // RL is the start of this button's block: 512 bytes per button Tag plus 2048 per
            // profile, so each profile spans four 512-byte blocks. Example: Tag 2 in profile 1
            // gives 512*2 + 2048*1 = 3072. Convert.ToByte throws if the Tag is not a number from 0
            // to 255.
            int RL = 512 * Convert.ToByte(label.Tag) + 2048 * Define.Profile;
            // Only a dragged Label is handled. Any other drop data leaves the button data
            // untouched, and only the background reset above has taken effect.
            if (e.Data.GetDataPresent(typeof(Label)))
            {
                // dragged is the source label. Its Tag selects the function below, and for macros
                // its Content is both the macro name and the base of the macro file name.
                Label dragged = e.Data.GetData(typeof(Label)) as Label;
                // Each target has its own name label (LKEY_N, RKEY_N, MKEY_N, KEY4_N) and stroke
                // (K1L, K2L, K3L, K5L). The four branches differ only in which of these they
                // touch.
                if (label.Name == "LKEY")
                {
                    // The drop is refused when the target currently shows Left Click and
                    // CheckLeftButton returns 1 or less. The stroke is reset and the method
                    // returns before the border, the name or any byte is changed. Targets showing
                    // any other name always pass through.
                    if (LKEY_N.Content.ToString() == "Left Click" && CheckLeftButton() <= 1)
                    {
                        K1L.Stroke = LineA0A0A0;
                        // Returning here skips the border change and every byte write, so the
                        // button keeps its current function and data in ProfileButtonData.
                        return;
                    }

                    // The name label shows the dragged Tag at once. The macro path below replaces
                    // it with the macro name, and the fixed-function path sets it again to the
                    // same Tag.
                    LKEY_N.Content = dragged.Tag;
                }
                else if (label.Name == "RKEY")
                {
                    if (RKEY_N.Content.ToString() == "Left Click" && CheckLeftButton() <= 1)
                    {
                        K2L.Stroke = LineA0A0A0;
                        return;
                    }

                    RKEY_N.Content = dragged.Tag;
                }
                else if (label.Name == "MKEY")
                {
                    if (MKEY_N.Content.ToString() == "Left Click" && CheckLeftButton() <= 1)
                    {
                        K3L.Stroke = LineA0A0A0;
                        return;
                    }

                    MKEY_N.Content = dragged.Tag;
                }
                else if (label.Name == "KEY4")
                {
                    if (KEY4_N.Content.ToString() == "Left Click" && CheckLeftButton() <= 1)
                    {
                        // The KEY4 target resets the K5L stroke.
                        K5L.Stroke = LineA0A0A0;
                        return;
                    }

                    KEY4_N.Content = dragged.Tag;
                }

                // The border takes the dragged label's background, so the target shows the colour
                // of the chosen function.
                label.BorderBrush = dragged.Background;
                // array is the working copy of one button block, the same 512 bytes as one block
                // in ProfileButtonData. Every byte starts at zero, so entries that are not written
                // stay zero.
                byte[] array = new byte[512];
                for (int i = 0; array.Length > i; i++)
                {
                    array[i] = 0;
                }

                // These three fixed values at offsets 254 to 256 reach ProfileButtonData only on
                // the macro path, which copies all 512 bytes. The fixed-function path copies just
                // offsets 0 to 10.
                array[254] = 7;
                array[255] = 77;
                array[256] = 1;
                // b is written at RL+3 on the fixed-function path. In every branch there it equals
                // the number of two-byte entries that start at array[3]: 1 by default, 3 for Zoom
                // in and 4 for the shortcut functions. This matches the event count that the macro
                // path keeps at offset 3.
                byte b = 1;
                // Macro drops encode a file of events; every other Tag goes to the fixed table in
                // the else branch.
                if (dragged.Tag.ToString() == "Macro")
                {
                    if (label.Name == "LKEY")
                    {
                        // For macros the name label shows the macro name, which is the dragged
                        // Content, not its Tag.
                        LKEY_N.Content = dragged.Content;
                        // The macro name is saved under a key built from the profile and the name
                        // label's Tag. Example: profile 0 with Tag 1 gives
                        // Profile0Button1MacroName. The key uses the _N label's Tag, not the
                        // target label's Tag used for RL.
                        SetRegSetting("Profile" + Define.Profile + "Button" + LKEY_N.Tag.ToString() + "MacroName", LKEY_N.Content.ToString());
                    }
                    else if (label.Name == "RKEY")
                    {
                        RKEY_N.Content = dragged.Content;
                        SetRegSetting("Profile" + Define.Profile + "Button" + RKEY_N.Tag.ToString() + "MacroName", RKEY_N.Content.ToString());
                    }
                    else if (label.Name == "MKEY")
                    {
                        MKEY_N.Content = dragged.Content;
                        SetRegSetting("Profile" + Define.Profile + "Button" + MKEY_N.Tag.ToString() + "MacroName", MKEY_N.Content.ToString());
                    }
                    else if (label.Name == "KEY4")
                    {
                        KEY4_N.Content = dragged.Content;
                        SetRegSetting("Profile" + Define.Profile + "Button" + KEY4_N.Tag.ToString() + "MacroName", KEY4_N.Content.ToString());
                    }

                    // The macro file is Define.MYCUSTOM plus the macro name plus .M.
                    // File.ReadAllLines throws if the file is missing or unreadable, and by then
                    // the name label, border and saved name have already changed.
                    string[] source = File.ReadAllLines(Define.MYCUSTOM + dragged.Content + ".M");
                    // Macro block layout: offsets 0 to 2 hold fixed header values, offset 3 holds
                    // the event count, and two-byte events follow from offset 4.
                    array[0] = 8;
                    array[1] = 254;
                    array[2] = 1;
                    array[3] = (byte)(source.Length - 3);
                    // Event j is written to offsets 4+2j and 5+2j. From j = 125 those offsets
                    // reach 254 and above, overwriting the fixed values set earlier. A count of
                    // 255 would make j = 254 write past the end of the 512-byte array.
                    for (int j = 0; array[3] > j; j++)
                    {
                        // Each line is read as four comma-separated parts. Part 0 is the key name
                        // or Delay. Part 1 is the action text, Key down or Key up, or the delay
                        // such as 50ms. Part 2 is parsed as hexadecimal and part 3 as a decimal
                        // kind number.
                        string[] split = source[j].Split(',');
                        // A name that is a single comma splits into two empty strings, giving
                        // five parts. This step puts "," back into [0] and moves the last three
                        // parts down. Example: ",,Key down,hex,kind" first becomes ["", "",
                        // "Key down", "hex", "kind"], then [0..3] read as [",", "Key down", "hex",
                        // "kind"].
                        if (split.Length == 5)
                        {
                            split[0] = ",";
                            split[1] = split[2];
                            split[2] = split[3];
                            split[3] = split[4];
                        }

                        // A Delay line takes the number from part 1 after removing ms (50ms gives
                        // 50) and pairs it with 49152. Convert.ToInt32 throws if anything else is
                        // left. Parts 2 and 3 are never parsed for Delay lines.
                        if (split[0] == "Delay")
                        {
                            GetButtonFWData(Convert.ToInt32(split[1].Replace("ms", "")), 49152, ref array[4 + j * 2], ref array[5 + j * 2]);
                        }
                        else if (Convert.ToInt32(split[3]) < 300)
                        {
                            // Part 2 is parsed in base 16, so 1E gives 30; text that is not
                            // hexadecimal throws.
                            b = Macro.GetKeyScanCode(split[0], split[1], Convert.ToInt32(split[2], 16));
                            // A result above 128 has 128 taken off and is paired with 16384, so
                            // 130 is written as 2 with 16384. A result of 128 or less is written
                            // unchanged and paired with 0.
                            if (b > 128)
                            {
                                GetButtonFWData(b - 128, 16384, ref array[4 + j * 2], ref array[5 + j * 2]);
                            }
                            else
                            {
                                GetButtonFWData(b, 0, ref array[4 + j * 2], ref array[5 + j * 2]);
                            }
                        }
                        else
                        {
                            // Kinds 301 to 305 map to the values 1, 2, 4, 8 and 16. Any other kind
                            // of 300 or more, or action text other than Key down or Key up, writes
                            // nothing. That event's two bytes then stay zero but still count in
                            // offset 3.
                            b = Macro.GetKeyScanCode(split[0], split[1], Convert.ToInt32(split[2], 16));
                            if (Convert.ToInt32(split[3]) == 301)
                            {
                                if (split[1] == "Key down")
                                {
                                    // Key down and Key up of the same kind share the value and
                                    // differ only in the pairing: 8192 against 24576, which is
                                    // 8192 + 16384.
                                    GetButtonFWData(1, 8192, ref array[4 + j * 2], ref array[5 + j * 2]);
                                }
                                else if (split[1] == "Key up")
                                {
                                    GetButtonFWData(1, 24576, ref array[4 + j * 2], ref array[5 + j * 2]);
                                }
                            }
                            else if (Convert.ToInt32(split[3]) == 302)
                            {
                                if (split[1] == "Key down")
                                {
                                    GetButtonFWData(2, 8192, ref array[4 + j * 2], ref array[5 + j * 2]);
                                }
                                else if (split[1] == "Key up")
                                {
                                    GetButtonFWData(2, 24576, ref array[4 + j * 2], ref array[5 + j * 2]);
                                }
                            }
                            else if (Convert.ToInt32(split[3]) == 303)
                            {
                                if (split[1] == "Key down")
                                {
                                    GetButtonFWData(4, 8192, ref array[4 + j * 2], ref array[5 + j * 2]);
                                }
                                else if (split[1] == "Key up")
                                {
                                    GetButtonFWData(4, 24576, ref array[4 + j * 2], ref array[5 + j * 2]);
                                }
                            }
                            else if (Convert.ToInt32(split[3]) == 304)
                            {
                                if (split[1] == "Key down")
                                {
                                    GetButtonFWData(8, 8192, ref array[4 + j * 2], ref array[5 + j * 2]);
                                }
                                else if (split[1] == "Key up")
                                {
                                    GetButtonFWData(8, 24576, ref array[4 + j * 2], ref array[5 + j * 2]);
                                }
                            }
                            else if (Convert.ToInt32(split[3]) == 305)
                            {
                                if (split[1] == "Key down")
                                {
                                    GetButtonFWData(16, 8192, ref array[4 + j * 2], ref array[5 + j * 2]);
                                }
                                else if (split[1] == "Key up")
                                {
                                    GetButtonFWData(16, 24576, ref array[4 + j * 2], ref array[5 + j * 2]);
                                }
                            }
                        }
                    }

                    // All 512 bytes replace this button's block in ProfileButtonData, including
                    // the zero padding and the fixed values at 254 to 256. ProfileButtonData must
                    // therefore hold at least RL + 512 bytes.
                    for (int k = 0; array.Length > k; k++)
                    {
                        ProfileButtonData[k + RL] = array[k];
                    }
                }
                else
                {
                    // Fixed functions fill array[0] to array[4], and the shortcut functions fill
                    // up to array[10]; the copy at the end shifts these bytes by one. A Tag with
                    // no branch leaves array at zero, so the block gets zeros with b = 1 at RL+3.
                    if (dragged.Tag.ToString() == "Scroll Click")
                    {
                        // Mouse functions keep offsets 0 to 2 at zero. Scroll Click, Left Click,
                        // Right Click, Backward and Forward put 4, 1, 2, 8 and 16 in array[3],
                        // each with 32 in array[4].
                        array[0] = 0;
                        array[1] = 0;
                        array[2] = 0;
                        array[3] = 4;
                        array[4] = 32;
                    }
                    else if (dragged.Tag.ToString() == "Left Click")
                    {
                        array[0] = 0;
                        array[1] = 0;
                        array[2] = 0;
                        array[3] = 1;
                        array[4] = 32;
                    }
                    else if (dragged.Tag.ToString() == "Right Click")
                    {
                        array[0] = 0;
                        array[1] = 0;
                        array[2] = 0;
                        array[3] = 2;
                        array[4] = 32;
                    }
                    else if (dragged.Tag.ToString() == "Backward")
                    {
                        array[0] = 0;
                        array[1] = 0;
                        array[2] = 0;
                        array[3] = 8;
                        array[4] = 32;
                    }
                    else if (dragged.Tag.ToString() == "Forward")
                    {
                        array[0] = 0;
                        array[1] = 0;
                        array[2] = 0;
                        array[3] = 16;
                        array[4] = 32;
                    }
                    else if (dragged.Tag.ToString() == "Scroll Up")
                    {
                        // Scroll Up and Scroll Down use array[4] alone, with 33 and 47, and leave
                        // array[3] at zero.
                        array[0] = 0;
                        array[1] = 0;
                        array[2] = 0;
                        array[3] = 0;
                        array[4] = 33;
                    }
                    else if (dragged.Tag.ToString() == "Scroll Down")
                    {
                        array[0] = 0;
                        array[1] = 0;
                        array[2] = 0;
                        array[3] = 0;
                        array[4] = 47;
                    }
                    else if (dragged.Tag.ToString() == "Tilt Left")
                    {
                        // Tilt Left and Tilt Right also pair 32 in array[4], with 128 and 64 in
                        // array[3].
                        array[0] = 0;
                        array[1] = 0;
                        array[2] = 0;
                        array[3] = 128;
                        array[4] = 32;
                    }
                    else if (dragged.Tag.ToString() == "Tilt Right")
                    {
                        array[0] = 0;
                        array[1] = 0;
                        array[2] = 0;
                        array[3] = 64;
                        array[4] = 32;
                    }
                    else if (dragged.Tag.ToString() == "A")
                    {
                        // Keyboard functions share the header 4, 0, 1. Ordinary keys put their
                        // value in array[3] and leave array[4] at zero.
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 4;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "B")
                    {
                        // Letters take consecutive values, A = 4 through Z = 29, so each letter's
                        // value is 4 plus its position in the alphabet counted from zero.
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 5;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "C")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 6;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "D")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 7;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "E")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 8;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "F")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 9;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "G")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 10;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "H")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 11;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "I")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 12;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "J")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 13;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "K")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 14;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "L")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 15;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "M")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 16;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "N")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 17;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "O")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 18;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "P")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 19;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "Q")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 20;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "R")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 21;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "S")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 22;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "T")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 23;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "U")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 24;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "V")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 25;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "W")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 26;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "X")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 27;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "Y")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 28;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "Z")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 29;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "F1")
                    {
                        // F1 to F12 take the consecutive values 58 to 69.
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 58;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "F2")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 59;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "F3")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 60;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "F4")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 61;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "F5")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 62;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "F6")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 63;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "F7")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 64;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "F8")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 65;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "F9")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 66;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "F10")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 67;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "F11")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 68;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "F12")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 69;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "UP ARROW")
                    {
                        // The arrow keys take 79 to 82 in the order right, left, down, up, the
                        // reverse of the branch order here.
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 82;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "DOWN ARROW")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 81;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "LEFT ARROW")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 80;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "RIGHT ARROW")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 79;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "LEFT BRACE")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 47;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "RIGHT BRACE")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 48;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "SPACEBAR")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 44;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "PAGE UP")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 75;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "PAGE DOWN")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 78;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "PAUSE")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 72;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "PERIOD")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 55;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "PRINT SCREEN")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 70;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "SEMICOLON")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 51;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "TAB")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 43;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "Tilde")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 53;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "WINDOWS")
                    {
                        // WINDOWS puts 8 in array[4] and leaves array[3] at zero. SHIFT, CTRL and
                        // ALT below do the same with 2, 1 and 4.
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 0;
                        array[4] = 8;
                    }
                    else if (dragged.Tag.ToString() == "INSERT")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 73;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "SHIFT")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 0;
                        array[4] = 2;
                    }
                    else if (dragged.Tag.ToString() == "FORWARD SLASH")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 56;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "HASH")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 50;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "HOME")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 74;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "Hyphen")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 45;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "END")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 77;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "ENTER")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 40;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "Equals")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 46;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "ESC")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 41;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "APOSTROPHE")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 52;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "APPLICATION")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 101;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "BACK SLASH")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 49;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "BACKSPACE")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 42;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "COMMA")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 54;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "CTRL")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 0;
                        array[4] = 1;
                    }
                    else if (dragged.Tag.ToString() == "DELETE")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 76;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "ALT")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 0;
                        array[4] = 4;
                    }
                    else if (dragged.Tag.ToString() == "0")
                    {
                        // Digits run from 1 = 30 to 9 = 38, with 0 = 39 placed after 9 rather than
                        // before 1.
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 39;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "1")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 30;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "2")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 31;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "3")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 32;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "4")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 33;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "5")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 34;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "6")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 35;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "7")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 36;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "8")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 37;
                        array[4] = 0;
                    }
                    else if (dragged.Tag.ToString() == "9")
                    {
                        array[0] = 4;
                        array[1] = 0;
                        array[2] = 1;
                        array[3] = 38;
                        array[4] = 0;
                    }

                    else if (dragged.Tag.ToString() == "COPY")
                    {
                        // COPY, PASTE, SAVE and CUT share one layout. The header is 9, a
                        // per-function byte and 1, followed by four entries. The entries are 256
                        // with 0, the key value with 0, the key value with 16384, and 256 with
                        // 16384, so the outer pair encloses the inner pair. b = 4 matches the four
                        // entries.
                        b = 4;
                        array[0] = 9;
                        array[1] = 36;
                        array[2] = 1;
                        // Each call fills one two-byte entry by ref. The copy at the end moves
                        // array[3] to array[10] to RL+4 to RL+11, so all four entries fit in the
                        // 12 bytes written.
                        GetButtonFWData(256, 0, ref array[3], ref array[4]);
                        GetButtonFWData(6, 0, ref array[5], ref array[6]);
                        GetButtonFWData(6, 16384, ref array[7], ref array[8]);
                        GetButtonFWData(256, 16384, ref array[9], ref array[10]);
                    }
                    else if (dragged.Tag.ToString() == "PASTE")
                    {
                        b = 4;
                        array[0] = 9;
                        array[1] = 40;
                        array[2] = 1;
                        GetButtonFWData(256, 0, ref array[3], ref array[4]);
                        GetButtonFWData(25, 0, ref array[5], ref array[6]);
                        GetButtonFWData(25, 16384, ref array[7], ref array[8]);
                        GetButtonFWData(256, 16384, ref array[9], ref array[10]);
                    }
                    else if (dragged.Tag.ToString() == "SAVE")
                    {
                        b = 4;
                        array[0] = 9;
                        array[1] = 43;
                        array[2] = 1;
                        GetButtonFWData(256, 0, ref array[3], ref array[4]);
                        GetButtonFWData(22, 0, ref array[5], ref array[6]);
                        GetButtonFWData(22, 16384, ref array[7], ref array[8]);
                        GetButtonFWData(256, 16384, ref array[9], ref array[10]);
                    }

                    else if (dragged.Tag.ToString() == "CUT")
                    {
                        b = 4;
                        array[0] = 9;
                        array[1] = 37;
                        array[2] = 1;
                        GetButtonFWData(256, 0, ref array[3], ref array[4]);
                        GetButtonFWData(27, 0, ref array[5], ref array[6]);
                        GetButtonFWData(27, 16384, ref array[7], ref array[8]);
                        GetButtonFWData(256, 16384, ref array[9], ref array[10]);
                    }
                    else if (dragged.Tag.ToString() == "RUN")
                    {
                        b = 4;
                        array[0] = 9;
                        array[1] = 253;
                        array[2] = 1;
                        // RUN uses 2048 in place of 256 for the outer pair and keeps the same
                        // four-entry layout.
                        GetButtonFWData(2048, 0, ref array[3], ref array[4]);
                        GetButtonFWData(21, 0, ref array[5], ref array[6]);
                        GetButtonFWData(21, 16384, ref array[7], ref array[8]);
                        GetButtonFWData(2048, 16384, ref array[9], ref array[10]);
                    }

                    else if (dragged.Tag.ToString() == "Volume +")
                    {
                        // Media functions use the header 5, a per-function byte and 0, then one
                        // entry paired with 4096, so b = 1.
                        b = 1;
                        array[0] = 5; array[1] = 28; array[2] = 0;
                        // The single entry fills array[3] and array[4], which the copy puts at
                        // RL+4 and RL+5; array[5] onward stays zero.
                        GetButtonFWData(233, 4096, ref array[3], ref array[4]);
                    }
                    else if (dragged.Tag.ToString() == "Volume -")
                    {
                        b = 1;
                        array[0] = 5; array[1] = 29; array[2] = 0;
                        GetButtonFWData(234, 4096, ref array[3], ref array[4]);
                    }
                    else if (dragged.Tag.ToString() == "PLAY/PAUSE")
                    {
                        b = 1;
                        array[0] = 5; array[1] = 25; array[2] = 0;
                        GetButtonFWData(205, 4096, ref array[3], ref array[4]);
                    }
                    else if (dragged.Tag.ToString() == "Next Track")
                    {
                        b = 1;
                        array[0] = 5; array[1] = 24; array[2] = 0;
                        GetButtonFWData(181, 4096, ref array[3], ref array[4]);
                    }
                    else if (dragged.Tag.ToString() == "Previous Track")
                    {
                        b = 1;
                        array[0] = 5; array[1] = 23; array[2] = 0;
                        GetButtonFWData(182, 4096, ref array[3], ref array[4]);
                    }
                    else if (dragged.Tag.ToString() == "STOP")
                    {
                        b = 1;
                        array[0] = 5; array[1] = 26; array[2] = 0;
                        GetButtonFWData(183, 4096, ref array[3], ref array[4]);
                    }

                    else if (dragged.Tag.ToString() == "Zoom in")
                    {
                        // Zoom in writes three entries of 256, paired with 0, 8192 and 16384 in
                        // that order, so b = 3.
                        b = 3;
                        array[0] = 8; array[1] = 252; array[2] = 0;
                        GetButtonFWData(256, 0, ref array[3], ref array[4]);
                        GetButtonFWData(256, 8192, ref array[5], ref array[6]);
                        GetButtonFWData(256, 16384, ref array[7], ref array[8]);
                    }

                    #region WIN10 APP
                    else if (dragged.Tag.ToString() == "Win10 - Launch App1")
                    {
                        b = 4;
                        array[0] = 9; array[1] = 250; array[2] = 1;
                        // 256 * 8 is 2048 and 256 * 64 is 16384, the same outer value and pairings
                        // as RUN. App1 to App4 differ only in the header byte, 250 down to 247,
                        // and the key value, 30 to 33.
                        GetButtonFWData(256 * 8, 0, ref array[3], ref array[4]);
                        GetButtonFWData(30, 0, ref array[5], ref array[6]);
                        GetButtonFWData(30, 256 * 64, ref array[7], ref array[8]);
                        GetButtonFWData(256 * 8, 256 * 64, ref array[9], ref array[10]);


                    }
                    else if (dragged.Tag.ToString() == "Win10 - Launch App2")
                    {
                        b = 4;
                        array[0] = 9; array[1] = 249; array[2] = 1;
                        GetButtonFWData(256 * 8, 0, ref array[3], ref array[4]);
                        GetButtonFWData(31, 0, ref array[5], ref array[6]);
                        GetButtonFWData(31, 256 * 64, ref array[7], ref array[8]);
                        GetButtonFWData(256 * 8, 256 * 64, ref array[9], ref array[10]);
                    }

                    else if (dragged.Tag.ToString() == "Win10 - Launch App3")
                    {
                        b = 4;
                        array[0] = 9; array[1] = 248; array[2] = 1;
                        GetButtonFWData(256 * 8, 0, ref array[3], ref array[4]);
                        GetButtonFWData(32, 0, ref array[5], ref array[6]);
                        GetButtonFWData(32, 256 * 64, ref array[7], ref array[8]);
                        GetButtonFWData(256 * 8, 256 * 64, ref array[9], ref array[10]);
                    }

                    else if (dragged.Tag.ToString() == "Win10 - Launch App4")
                    {
                        b = 4;
                        array[0] = 9; array[1] = 247; array[2] = 1;
                        GetButtonFWData(256 * 8, 0, ref array[3], ref array[4]);
                        GetButtonFWData(33, 0, ref array[5], ref array[6]);
                        GetButtonFWData(33, 256 * 64, ref array[7], ref array[8]);
                        GetButtonFWData(256 * 8, 256 * 64, ref array[9], ref array[10]);
                    }
                    #endregion


                    // The name label shows the dragged Tag for every fixed function, including a
                    // Tag with no branch above.
                    if (label.Name == "LKEY")
                    {
                        LKEY_N.Content = dragged.Tag;
                    }
                    else if (label.Name == "RKEY")
                    {
                        RKEY_N.Content = dragged.Tag;
                    }
                    else if (label.Name == "MKEY")
                    {
                        MKEY_N.Content = dragged.Tag;
                    }
                    else if (label.Name == "KEY4")
                    {
                        KEY4_N.Content = dragged.Tag;
                    }

                    // Only 12 bytes of the block are written. Bytes from RL+12 on keep what they
                    // held, such as the tail of a macro dropped earlier on the same button.
                    // Example for A: RL to RL+5 become 4, 0, 1, 1, 4, 0.
                    ProfileButtonData[RL] = array[0];
                    ProfileButtonData[1 + RL] = array[1];
                    ProfileButtonData[2 + RL] = array[2];
                    // RL+3 takes b, not array[3], so array[3] to array[10] land one place later,
                    // at RL+4 to RL+11. On this path array[3] is the first byte of the first
                    // entry, not a count.
                    ProfileButtonData[3 + RL] = b;
                    ProfileButtonData[4 + RL] = array[3];
                    ProfileButtonData[5 + RL] = array[4];
                    ProfileButtonData[6 + RL] = array[5];
                    ProfileButtonData[7 + RL] = array[6];
                    ProfileButtonData[8 + RL] = array[7];
                    ProfileButtonData[9 + RL] = array[8];
                    ProfileButtonData[10 + RL] = array[9];
                    ProfileButtonData[11 + RL] = array[10];
                }
            }
        }
        #endregion

        #region K1-5
        /// <summary>
        /// Shared click handler; only buttons named MousePAGE or MousePAGE2 do anything, and every
        /// other name is ignored. The cast throws if the sender is not a Button.
        /// </summary>
        private void Button_Click(object sender, RoutedEventArgs e)
        {
            string name = ((Button)sender).Name;
            if (name == "MousePAGE" || name == "MousePAGE2")
            {
                // main.cpl is the Windows Control Panel mouse applet. Process.Start launches it as
                // a separate process and returns without waiting for it to close.
                Process.Start("main.cpl");
            }
        }
        #endregion
    }
}
