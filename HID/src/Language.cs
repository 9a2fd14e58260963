using System;
using System.Globalization;
using System.IO;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;

namespace HID
{
    public class Language
    {
        /// <summary>
        /// LanguageArray[0] is the current language table. Entries 0-53 are the view's own texts,
        /// 54 the tray menu's Exit, 125-136 the messages the program shows.
        /// </summary>
        public static string[][] LanguageArray = new string[1][];

        /// <summary>
        /// The LCID of the keyboard layout. Functions swaps Y and Z for German layouts and maps
        /// punctuation differently for 1041.
        /// </summary>
        public static int Lan = CultureInfo.CurrentCulture.KeyboardLayoutId;

        // The key the program's settings are kept under, where LanguageCom_SelectionChanged stores
        // the chosen LCID as "Language".
        private const string SettingKey = "Software\\GALRAZO GLOBAL\\R.A.T. 2+";

        /// <summary>
        /// Loads the stored language (1033 when none is stored) into LanguageArray[0] and returns its
        /// LCID.
        /// </summary>
        public static int LoadLanguageFile()
        {
            int lcid = 1033;
            using (RegistryKey key = Registry.CurrentUser.OpenSubKey(SettingKey))
            {
                if (key != null && key.GetValue("Language") != null)
                {
                    lcid = Convert.ToInt32(key.GetValue("Language"));
                }
            }
            LanguageArray[0] = ReadTable(lcid);
            return lcid;
        }

        /// <summary>
        /// Every text under UI that is an entry of table From becomes the same entry of table To,
        /// and To becomes the current table.
        /// </summary>
        public static void SetLanguage(UIElementCollection UI, int From, int To)
        {
            string[] from = ReadTable(From);
            string[] to = ReadTable(To);
            foreach (UIElement element in UI)
            {
                Translate(element, from, to);
            }
            LanguageArray[0] = to;
        }

        private static void Translate(object Node, string[] From, string[] To)
        {
            if (Node is HeaderedContentControl && ((HeaderedContentControl)Node).Header is string)
            {
                ((HeaderedContentControl)Node).Header = Swap((string)((HeaderedContentControl)Node).Header, From, To);
            }
            if (Node is ContentControl && ((ContentControl)Node).Content is string)
            {
                ((ContentControl)Node).Content = Swap((string)((ContentControl)Node).Content, From, To);
            }
            else if (Node is TextBlock)
            {
                ((TextBlock)Node).Text = Swap(((TextBlock)Node).Text, From, To);
            }
            if (Node is DependencyObject)
            {
                foreach (object child in LogicalTreeHelper.GetChildren((DependencyObject)Node))
                {
                    Translate(child, From, To);
                }
            }
        }

        private static string Swap(string Text, string[] From, string[] To)
        {
            int index = Array.IndexOf(From, Text);
            return (Text.Length == 0 || index < 0) ? Text : To[index];
        }

        /// <summary>
        /// A table is the file Language\LCID.txt beside the program, one entry a line. A language
        /// with no table, such as the 0 that a first start reads, reads as 1033, the language the
        /// view is written in.
        /// </summary>
        private static string[] ReadTable(int Lcid)
        {
            string folder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Language");
            string file = Path.Combine(folder, Lcid + ".txt");
            return File.ReadAllLines(File.Exists(file) ? file : Path.Combine(folder, "1033.txt"), Encoding.UTF8);
        }

        #region Keys
        // Each key is { the name shown for it, its scan code set 1 make code as two hex digits },
        // named by its HID keyboard usage. An E0-prefixed key gives the byte after E0. Every make
        // code is below 0x80, so Macro.GetKeyScanCode's break code, the make code + 0x80, stays
        // apart from every press. The names with a trailing 1 are the same key reached through its
        // other scan code or flag.
        public static string[] B04 = { "A", "1E" };
        public static string[] B05 = { "B", "30" };
        public static string[] B06 = { "C", "2E" };
        public static string[] B07 = { "D", "20" };
        public static string[] B08 = { "E", "12" };
        public static string[] B09 = { "F", "21" };
        public static string[] B0A = { "G", "22" };
        public static string[] B0B = { "H", "23" };
        public static string[] B0C = { "I", "17" };
        public static string[] B0D = { "J", "24" };
        public static string[] B0E = { "K", "25" };
        public static string[] B0F = { "L", "26" };
        public static string[] B10 = { "M", "32" };
        public static string[] B11 = { "N", "31" };
        public static string[] B12 = { "O", "18" };
        public static string[] B13 = { "P", "19" };
        public static string[] B14 = { "Q", "10" };
        public static string[] B15 = { "R", "13" };
        public static string[] B16 = { "S", "1F" };
        public static string[] B17 = { "T", "14" };
        public static string[] B18 = { "U", "16" };
        public static string[] B19 = { "V", "2F" };
        public static string[] B1A = { "W", "11" };
        public static string[] B1B = { "X", "2D" };
        public static string[] B1C = { "Y", "15" };
        public static string[] B1D = { "Z", "2C" };
        public static string[] B1E = { "1", "02" };
        public static string[] B1F = { "2", "03" };
        public static string[] B20 = { "3", "04" };
        public static string[] B21 = { "4", "05" };
        public static string[] B22 = { "5", "06" };
        public static string[] B23 = { "6", "07" };
        public static string[] B24 = { "7", "08" };
        public static string[] B25 = { "8", "09" };
        public static string[] B26 = { "9", "0A" };
        public static string[] B27 = { "0", "0B" };
        public static string[] B28 = { "ENTER", "1C" };
        public static string[] B29 = { "ESC", "01" };
        public static string[] B2A = { "BACKSPACE", "0E" };
        public static string[] B2B = { "TAB", "0F" };
        public static string[] B2C = { "SPACE", "39" };
        public static string[] B2D = { "MINUS", "0C" };
        public static string[] B2E = { "EQUAL", "0D" };
        public static string[] B2F = { "LEFTBRACE", "1A" };
        public static string[] B30 = { "RIGHTBRACE", "1B" };
        public static string[] B31 = { "BACKSLASH", "2B" };
        public static string[] B33 = { "SEMICOLON", "27" };
        public static string[] B34 = { "APOSTROPHE", "28" };
        public static string[] B35 = { "GRAVE", "29" };
        public static string[] B36 = { "COMMA", "33" };
        public static string[] B37 = { "DOT", "34" };
        public static string[] B38 = { "SLASH", "35" };
        public static string[] B39 = { "CAPLOCK", "3A" };
        public static string[] B3A = { "F1", "3B" };
        public static string[] B3B = { "F2", "3C" };
        public static string[] B3C = { "F3", "3D" };
        public static string[] B3D = { "F4", "3E" };
        public static string[] B3E = { "F5", "3F" };
        public static string[] B3F = { "F6", "40" };
        public static string[] B40 = { "F7", "41" };
        public static string[] B41 = { "F8", "42" };
        public static string[] B42 = { "F9", "43" };
        public static string[] B43 = { "F10", "44" };
        public static string[] B44 = { "F11", "57" };
        public static string[] B45 = { "F12", "58" };
        public static string[] B46 = { "SYSRQ", "37" };
        public static string[] B461 = B46;
        public static string[] B47 = { "SCROLLLOCK", "46" };
        public static string[] B48 = { "PAUSE", "45" };
        public static string[] B49 = { "INSERT", "52" };
        public static string[] B4A = { "HOME", "47" };
        public static string[] B4B = { "PAGE UP", "49" };
        public static string[] B4C = { "DELETE", "53" };
        public static string[] B4D = { "END", "4F" };
        public static string[] B4E = { "PAGE DOWN", "51" };
        public static string[] B4F = { "RIGHT", "4D" };
        public static string[] B50 = { "LEFT", "4B" };
        public static string[] B51 = { "DOWN", "50" };
        public static string[] B52 = { "UP", "48" };
        public static string[] B53 = { "NUMLOCK", "45" };
        public static string[] B54 = { "KPSLASH", "35" };
        public static string[] B55 = { "KPSTERISK", "37" };
        public static string[] B56 = { "KPMINUS", "4A" };
        public static string[] B57 = { "KPPLUS", "4E" };
        public static string[] B59 = { "KP1", "4F" };
        public static string[] B5A = { "KP2", "50" };
        public static string[] B5B = { "KP3", "51" };
        public static string[] B5C = { "KP4", "4B" };
        public static string[] B5D = { "KP5", "4C" };
        public static string[] B5E = { "KP6", "4D" };
        public static string[] B5F = { "KP7", "47" };
        public static string[] B60 = { "KP8", "48" };
        public static string[] B61 = { "KP9", "49" };
        public static string[] B62 = { "KP0", "52" };
        public static string[] B63 = { "KPDOT", "53" };
        public static string[] B64 = { "102ND", "56" };
        public static string[] B65 = { "APPLICATION", "5D" };
        public static string[] B66 = { "POWER", "5E" };
        public static string[] B67 = { "KPEQUAL", "59" };
        public static string[] B68 = { "F13", "64" };
        public static string[] B69 = { "F14", "65" };
        public static string[] B6A = { "F15", "66" };
        public static string[] B6B = { "F16", "67" };
        public static string[] B6C = { "F17", "68" };
        public static string[] B6D = { "F18", "69" };
        public static string[] B6E = { "F19", "6A" };
        public static string[] B6F = { "F20", "6B" };
        public static string[] B70 = { "F21", "6C" };
        public static string[] B71 = { "F22", "6D" };
        public static string[] B72 = { "F23", "6E" };
        public static string[] B73 = { "F24", "76" };
        public static string[] BE0 = { "LEFTCTRL", "1D" };
        public static string[] BE01 = BE0;
        public static string[] BE1 = { "LEFTSHIFT", "2A" };
        public static string[] BE11 = BE1;
        public static string[] BE2 = { "LEFTALT", "38" };
        public static string[] BE21 = BE2;
        public static string[] BE3 = { "LEFTWIN", "5B" };
        public static string[] BE31 = BE3;
        public static string[] BE4 = { "RIGHTCTRL", "1D" };
        public static string[] BE41 = BE4;
        public static string[] BE5 = { "RIGHTSHIFT", "36" };
        public static string[] BE51 = BE5;
        public static string[] BE6 = { "RIGHTALT", "38" };
        public static string[] BE61 = BE6;
        public static string[] BE71 = { "RIGHTWIN", "5C" };
        #endregion
    }
}
