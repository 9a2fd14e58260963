/*
 * Static helpers that talk to a HID device by path, plus support routines for the surrounding
 * tool. Each exchange that expects a reply works the same way. The command is padded to the report
 * size, a new handle is opened on the path, the command is sent with HidD_SetFeature and the
 * handle is closed. After a wait, GetFeature opens another handle, writes the report ID into byte
 * 0 and reads the feature report back, so a device exchange is a pair of short-lived handles. The
 * last send status is kept in the shared static field result. The two name readers share the
 * static buffers Pstr and ShowPStr and read through HIDFunction.OpenHIDHandle instead of opening a
 * path. Alongside these sit bit-string helpers, a virtual-key lookup into Language arrays, file
 * pickers, an updater launcher and a two-way table for a PMW3325 value.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
namespace HID
{
    /// <summary>
    /// Every member shown is static, so the fields are process-wide and shared by all callers and
    /// threads.
    /// </summary>
    public class Functions
    {
        /// <summary>
        /// Holds the status of the last HidD_SetFeature or HidD_SetOutputReport call made here.
        /// SetFeature and SetOutputReport return it, while HIDSetFeature and GetFirmwareVer only
        /// overwrite it.
        /// </summary>
        private static bool result;

        #region "HID"
        /// <summary>
        /// Any exception is swallowed, so the caller cannot tell a failed delete from a successful
        /// one. File.Delete itself does not throw when the file is simply absent.
        /// </summary>
        public static void DeleteFile(string Path)
        {
            try
            {
                System.IO.File.Delete(Path);
            }
            catch (Exception)
            {

            }
        }
        /// <summary>
        /// Gives the eight-character binary text of a byte, most significant bit first. Example: 5
        /// converts to "101", and the loop pads it to "00000101"; 0 becomes "00000000".
        /// </summary>
        public static string GetBinary(byte Data)
        {
            string returnstr = Convert.ToString(Data, 2);
            // Convert.ToString drops leading zeros, so pad on the left until there are eight
            // digits.
            while (8 > returnstr.Length)
            {
                returnstr = "0" + returnstr;
            }
            return returnstr;
        }
        /// <summary>
        /// Scratch string that GetMName and GetPName reset and rebuild on each call and then
        /// return, so its contents between calls carry no meaning.
        /// </summary>
        private static string ShowPStr = "";

        /// <summary>
        /// "" - FAILED
        /// </summary>
        internal static string GetMName()
        {
            // A new zero-filled array of the same length replaces the old one. The loop below
            // skips zero bytes, so leftover text from an earlier, longer string would otherwise be
            // appended.
            Pstr = new byte[Pstr.Length];
            // The native call's return value is not checked. If it fails, the buffer stays all
            // zeros, the decoded text is empty and "" is returned. The size passed is the length
            // field, which matches Pstr's 127 bytes.
            NativeMethods.HidD_GetManufacturerString(HIDFunction.OpenHIDHandle, Pstr, length);
            ShowPStr = string.Empty;
            // Each nonzero byte is decoded by itself as BIG5 and appended, and zero bytes are
            // dropped. For a UTF-16 little-endian name, bytes 41 00 42 00 decode to "AB". The
            // bound Pstr.Length - 1 means index 126, the last byte, is never read. Because bytes
            // are decoded one at a time, a character that needs two nonzero bytes is split into
            // two separate decodes.
            for (int i = 0; i < Pstr.Length - 1; i++)
            {
                if (Pstr[i] != 0x00)
                {
                    ShowPStr += System.Text.Encoding.GetEncoding("BIG5").GetString(Pstr, i, 1);
                }
            }
            if (ShowPStr.Length > 0)
            {
                // A result equal to the two characters 0x09 and 0x04 is treated as having no name
                // and gives "". Any other nonempty text is returned as built.
                if (ShowPStr.CompareTo("\x09\x04")!=0)
                    return ShowPStr;
                else
                    return "";
            }
            return "";
        }
        /// <summary>
        /// Buffer shared by GetMName and GetPName and replaced on each call. Its 127-byte size must
        /// not drop below the length field, because length is the size the native calls are told
        /// they may fill.
        /// </summary>
        private static byte[] Pstr = new byte[127];
        /// <summary>
        /// Reads the product string the same way GetMName reads the manufacturer string, through
        /// HIDFunction.OpenHIDHandle. It returns "" when nothing usable comes back, and it
        /// overwrites the same Pstr and ShowPStr.
        /// </summary>
        internal static string GetPName()
        {
            Pstr = new byte[Pstr.Length];
            NativeMethods.HidD_GetProductString(HIDFunction.OpenHIDHandle, Pstr, length);
            ShowPStr = string.Empty;
            for (int i = 0; i < Pstr.Length - 1; i++)
            {
                if (Pstr[i] != 0x00)
                {
                    ShowPStr += System.Text.Encoding.GetEncoding("BIG5").GetString(Pstr, i, 1);
                }
            }
            if (ShowPStr.Length > 0)
            {
                if (ShowPStr.CompareTo("\x09\x04") != 0)
                    return ShowPStr;
                else
                    return "";
            }
            return "";
        }
        /// <summary>
        /// Blocks the calling thread for Delay milliseconds. With Thread.Sleep, -1 waits forever
        /// and other negative values throw ArgumentOutOfRangeException.
        /// </summary>
        public static void DelayTime(int Delay)
        {
            System.Threading.Thread.Sleep(Delay);
        }
        /// <summary>
        /// Buffer size handed to the native string calls. It is kept equal to Pstr.Length so the
        /// native side never writes past the array.
        /// </summary>
        private static uint length = 127;
        /// <summary>
        /// Return Hid's feature report
        /// </summary>
        /// <param name="ID">Report ID</param>
        /// <param name="DevicePath">HID PATH</param>
        /// <param name="ByteLength">Expected return byte length</param>
        /// <returns>The report; its first byte is 0xff on failure</returns>
        public static byte[] GetFeature(byte ID, object DevicePath, int ByteLength)
        {

            // An empty path skips the device, and a ByteLength of 0 opens and closes it unread.
            // Both return the single byte { 0xff }, so callers must not assume the array has
            // ByteLength bytes.
            if (DevicePath.ToString().Length > 0)
            {
                // A new handle is opened for this single read and closed before returning. The
                // handle is used without a validity check; if opening fails, HidD_GetFeature fails
                // on it and the 0xff marker below is set.
                IntPtr Handle = NativeMethods.CreateFile(DevicePath.ToString(),
                                                                     0,
                                                                     3,
                                                                     IntPtr.Zero,
                                                                     3,
                                                                     0xC0000000,
                                                                     IntPtr.Zero);
                // A ByteLength of 0 makes an empty array. That case skips the read, closes the
                // handle and returns the one-byte marker.
                byte[] TempByte = new byte[ByteLength];
                if (TempByte.Length != 0)
                {
                    // HidD_GetFeature takes the report ID from the first byte of the buffer, so ID
                    // is written there before the call.
                    TempByte[0] = ID;
                    bool Flag = NativeMethods.HidD_GetFeature(Handle, TempByte, (uint)ByteLength);
                    // The handle is closed before the result is examined, so both the success and
                    // failure paths release it.
                    CloseHandle(Handle);
                    // On failure the array keeps its full ByteLength size, and only byte 0 is
                    // changed to 0xff. Example: a failed 2053-byte read still returns 2053 bytes,
                    // starting with 0xff.
                    if (Flag) { return TempByte; }
                    else { TempByte[0] = 0xff; return TempByte; }
                }
                CloseHandle(Handle);
            }

            // Reached when the path is empty or ByteLength is 0.
            return new byte[] { 0xff };
        }
        /// <summary>
        /// Closes a handle through the native call and ignores its return value. Only SEHException
        /// is caught, so any other exception still reaches the caller.
        /// </summary>
        internal static void CloseHandle(IntPtr Handle)
        {
            try
            {
                NativeMethods.CloseHandle(Handle);
            }
            catch (System.Runtime.InteropServices.SEHException)
            {
            }
        }

        /// <summary>
        /// Reads length bits starting at position startadd, where position 0 is the most
        /// significant bit, and returns them as a number. Example: Data 0xB4 is "10110100";
        /// startadd 2 with length 3 takes "110", giving 6. If startadd plus length exceeds 8,
        /// Substring throws ArgumentOutOfRangeException.
        /// </summary>
        public static byte GetBitData(byte Data, byte startadd, byte length)
        {
            string ch = Convert.ToString(Data, 2);
            // Same left padding as GetBinary, so the string has eight characters and positions
            // line up from bit 7 down to bit 0.
            if (ch.Length < 8)
            {
                while (ch.Length < 8)
                {
                    ch = "0" + ch;
                }
            }
            return Convert.ToByte(ch.Substring(startadd, length), 2);
        }

        /// <summary>
        /// Replaces the character at position add, counted from the most significant bit, with D
        /// and converts the text back to a byte. Example: Data 0x0F is "00001111"; add 0 with D "1"
        /// gives "10001111", which is 0x8F. An add above 7 matches no case and returns Data
        /// unchanged. D is spliced in as text and parsed as base-2 digits, so it is expected to be
        /// a single "0" or "1".
        /// </summary>
        public static byte SetBitData(byte Data, byte add, string D)
        {
            string ch = Convert.ToString(Data, 2);
            if (ch.Length < 8)
            {
                while (ch.Length < 8)
                {
                    ch = "0" + ch;
                }
            }

            {
                // Each case keeps the characters before and after position add and splices D
                // between them. The kept parts always total seven characters.
                switch (add)
                {
                    case 0:
                        ch = D + ch.Substring(1, 7);
                        break;
                    case 1:
                        ch = ch.Substring(0, 1) + D + ch.Substring(2, 6);
                        break;
                    case 2:
                        ch = ch.Substring(0, 2) + D + ch.Substring(3, 5);
                        break;
                    case 3:
                        ch = ch.Substring(0, 3) + D + ch.Substring(4, 4);
                        break;
                    case 4:
                        ch = ch.Substring(0, 4) + D + ch.Substring(5, 3);
                        break;
                    case 5:
                        ch = ch.Substring(0, 5) + D + ch.Substring(6, 2);
                        break;
                    case 6:
                        ch = ch.Substring(0, 6) + D + ch.Substring(7, 1);
                        break;
                    case 7:
                        ch = ch.Substring(0, 7) + D;
                        break;
                }
            }
            // With D a single binary digit the string is still eight digits, so the result fits in
            // a byte.
            return Convert.ToByte(ch, 2);
        }
        /// <summary>
        /// Maps a virtual-key code to one of the Language string arrays, with some choices
        /// depending on the current Language.Lan value. Code1 splits codes 16 and 255, Code2 splits
        /// codes 16, 17, 18, 44 and 91, and Code3 is read only for codes 243 and 244. Any
        /// combination not listed falls through to a new two-element array of null strings, so
        /// callers need to allow for null entries.
        /// </summary>
        internal static string[] ReturnKeyboardHScanCode(int VirtualKeyCode, int Code1, int Code2, int Code3)
        {
            switch (VirtualKeyCode)
            {
                case 8: return Language.B2A;
                case 9: return Language.B2B;
                case 12: return Language.B67;
                case 13: return Language.B28;
                // Code 16 needs Code1 to be 42 or 54 and Code2 to be 0 or 1. Each of the four
                // pairs has its own array, and any other pair breaks out to the null pair at the
                // end.
                case 16:
                    {
                        {
                            if (Code1 == 42)
                            {
                                if (Code2 == 0) return Language.BE1;
                                if (Code2 == 1) return Language.BE11;
                            }
                            if (Code1 == 54)
                            {
                                if (Code2 == 0) return Language.BE5;
                                if (Code2 == 1) return Language.BE51;
                            }
                        }

                    }
                    break;
                // Codes 17 and 18 look only at Code2, and values 0 to 3 each name a different
                // array. A Code2 outside 0 to 3 leaves the switch and gives the null pair.
                case 17:
                    {
                        if (Code2 == 0) return Language.BE0;
                        if (Code2 == 1) return Language.BE01;
                        if (Code2 == 2) return Language.BE4;
                        if (Code2 == 3) return Language.BE41;
                        break;
                    }
                case 18:
                    {
                        if (Code2 == 0) return Language.BE2;
                        if (Code2 == 1) return Language.BE21;
                        if (Code2 == 2) return Language.BE6;
                        if (Code2 == 3) return Language.BE61;
                    }
                    break;
                case 20: return Language.B39;
                case 27: return Language.B29;
                case 32: return Language.B2C;
                case 33: return Language.B4B;
                case 34: return Language.B4E;
                case 35: return Language.B4D;
                case 36: return Language.B4A;
                case 37: return Language.B50;
                case 38: return Language.B52;
                case 39: return Language.B4F;
                case 40: return Language.B51;
                // Code 44 has arrays only for Code2 values 2 and 3; values 0 and 1 give the null
                // pair.
                case 44:
                    {
                        if (Code2 == 2) return Language.B46;
                        if (Code2 == 3) return Language.B461;
                    }
                    break;
                case 45: return Language.B49;
                case 46: return Language.B4C;
                // Code 48 maps to B27, and codes 49 to 57 map in order to B1E through B26.
                case 48: return Language.B27;
                case 49: return Language.B1E;
                case 50: return Language.B1F;
                case 51: return Language.B20;
                case 52: return Language.B21;
                case 53: return Language.B22;
                case 54: return Language.B23;
                case 55: return Language.B24;
                case 56: return Language.B25;
                case 57: return Language.B26;
                // Codes 65 to 88 map in order to B04 through B1B. Codes 89 and 90 are handled
                // below because their arrays depend on Language.Lan.
                case 65: return Language.B04;
                case 66: return Language.B05;
                case 67: return Language.B06;
                case 68: return Language.B07;
                case 69: return Language.B08;
                case 70: return Language.B09;
                case 71: return Language.B0A;
                case 72: return Language.B0B;
                case 73: return Language.B0C;
                case 74: return Language.B0D;
                case 75: return Language.B0E;
                case 76: return Language.B0F;
                case 77: return Language.B10;
                case 78: return Language.B11;
                case 79: return Language.B12;
                case 80: return Language.B13;
                case 81: return Language.B14;
                case 82: return Language.B15;
                case 83: return Language.B16;
                case 84: return Language.B17;
                case 85: return Language.B18;
                case 86: return Language.B19;
                case 87: return Language.B1A;
                case 88: return Language.B1B;
                // For Language.Lan 1031, 2055, 3079, 4103 or 5127, codes 89 and 90 swap arrays: 89
                // gives B1D and 90 gives B1C. Every other Lan value gives B1C for 89 and B1D for
                // 90.
                case 89:
                    {
                        switch (Language.Lan)
                        {
                            case 1031:
                            case 2055:
                            case 3079:
                            case 4103:
                            case 5127:
                                {
                                    return Language.B1D;
                                }
                            default:
                                {
                                    return Language.B1C;
                                }
                        }
                    }
                case 90:
                    {
                        switch (Language.Lan)
                        {
                            case 1031:
                            case 2055:
                            case 3079:
                            case 4103:
                            case 5127:
                                {
                                    return Language.B1C;
                                }
                            default:
                                {
                                    return Language.B1D;
                                }
                        }
                    }
                // Code 91 gives BE3 or BE31 for Code2 2 or 3, and BE71 for both 0 and 1. Any other
                // Code2 gives the null pair.
                case 91:
                    {
                        if (Code2 == 2) return Language.BE3;
                        if (Code2 == 3) return Language.BE31;
                        if (Code2 == 0) return Language.BE71;
                        if (Code2 == 1) return Language.BE71;
                        break;
                    }
                case 93: return Language.B65;
                case 96: return Language.B62;
                case 97: return Language.B59;
                case 98: return Language.B5A;
                case 99: return Language.B5B;
                case 100: return Language.B5C;
                case 101: return Language.B5D;
                case 102: return Language.B5E;
                case 103: return Language.B5F;
                case 104: return Language.B60;
                case 105: return Language.B61;
                case 106: return Language.B55;
                case 107: return Language.B57;
                case 109: return Language.B56;
                case 110: return Language.B63;
                case 111: return Language.B54;
                // Codes 112 to 123 map in order to B3A through B45, and codes 124 to 135 continue
                // with B68 through B73.
                case 112: return Language.B3A;
                case 113: return Language.B3B;
                case 114: return Language.B3C;
                case 115: return Language.B3D;
                case 116: return Language.B3E;
                case 117: return Language.B3F;
                case 118: return Language.B40;
                case 119: return Language.B41;
                case 120: return Language.B42;
                case 121: return Language.B43;
                case 122: return Language.B44;
                case 123: return Language.B45;
                case 124: return Language.B68;
                case 125: return Language.B69;
                case 126: return Language.B6A;
                case 127: return Language.B6B;
                case 128: return Language.B6C;
                case 129: return Language.B6D;
                case 130: return Language.B6E;
                case 131: return Language.B6F;
                case 132: return Language.B70;
                case 133: return Language.B71;
                case 134: return Language.B72;
                case 135: return Language.B73;
                case 144: return Language.B53;
                case 145: return Language.B47;
                // Codes 186, 187, 192, 219, 220, 221, 222 and 226 pick a different array when
                // Language.Lan is 1041, so the same array can be reached from different codes
                // depending on the setting. Example: B33 comes from 186 normally but from 187 when
                // Lan is 1041.
                case 186:
                    {
                        switch (Language.Lan)
                        {
                            case 1041: return Language.B34;
                            default: return Language.B33;
                        }
                    }
                case 187:
                    {
                        switch (Language.Lan)
                        {
                            case 1041: return Language.B33;
                            default: return Language.B2E;
                        }
                    }
                case 188: return Language.B36;
                case 189: return Language.B2D;
                case 190: return Language.B37;
                case 191: return Language.B38;
                case 192:
                    {
                        switch (Language.Lan)
                        {
                            case 1041: return Language.B2F;
                            default: return Language.B35;
                        }
                    }
                case 219:
                    {
                        switch (Language.Lan)
                        {
                            case 1041: return Language.B30;
                            default: return Language.B2F;
                        }
                    }
                case 220:
                    {
                        switch (Language.Lan)
                        {
                            // With Lan 1041, codes 220 and 226 return a fresh pair of nulls, the
                            // same result as an unmapped key.
                            case 1041: return new String[2];
                            default: return Language.B31;
                        }
                    }
                case 221:
                    {
                        switch (Language.Lan)
                        {
                            case 1041: return Language.B31;
                            default: return Language.B30;
                        }
                    }
                case 222:
                    {
                        switch (Language.Lan)
                        {
                            case 1041: return Language.B2E;
                            default: return Language.B34;
                        }
                    }
                case 226:
                    {
                        switch (Language.Lan)
                        {
                            case 1041: return new String[2];
                            default: return Language.B64;
                        }
                    }
                // Codes 243 and 244 are mapped only when Lan is 1041; otherwise they give the null
                // pair. With Code3 257, the B35 array itself is returned. Any other Code3 returns
                // a new pair whose second entry is B35[1] read as hexadecimal plus 0x80, written
                // back as uppercase hex of at least two digits. Example: a second entry of "0A"
                // would become "8A". A source value of 0x80 or more gives three digits, because X2
                // only sets the minimum width.
                case 243:
                    {
                        switch (Language.Lan)
                        {
                            case 1041:
                                {
                                    if (Code3 == 257) return Language.B35;
                                    else return new String[] { Language.B35[0], string.Format("{0:X2}", (Convert.ToInt16(Language.B35[1], 16) + 0x80)) };
                                }
                            default: return new String[2];
                        }

                    }
                case 244:
                    {
                        switch (Language.Lan)
                        {
                            case 1041:
                                {
                                    if (Code3 == 257) return Language.B35;
                                    else return new String[] { Language.B35[0], string.Format("{0:X2}", (Convert.ToInt16(Language.B35[1], 16) + 0x80)) };
                                }
                            default: return new String[2];
                        }
                    }
                // Code 255 uses Code1: 69 gives B48, 94 gives B66, and any other value breaks out
                // to the null pair.
                case 255:
                    {

                        switch (Code1)
                        {
                            case 69: return Language.B48;
                            case 94: return Language.B66;
                        }
                    }
                    break;
            }
            // Fallback for every unmatched code: a new array of two null strings, not one of the
            // Language arrays.
            return new String[2];

        }
        /// <summary>
        /// Asks the device for its profile status and returns the current profile index from the
        /// reply. It returns 0 when that index is out of range or when anything throws.
        /// </summary>
        public static byte GetProfileNum(string HIDDEVICE, string MOUSEDEVICE)
        {
            try
            {
                // The six-byte command is padded to 2053 bytes and sent. After a 25 ms wait the
                // reply is read as report 0x0C, 2053 bytes long. The same path is used for both
                // sending and reading.
                byte[] tempbyte = Functions.HIDSetFeature(new byte[] { 0x0C, 0xDF, 0x19, //Bytes
                                                                   0, 0, 0 },
                                                   HIDDEVICE,
                                                   HIDDEVICE,
                                                   2053,
                                                   0x0C,
                                                   0,
                                                   2053,
                                                   25);

                // Byte 5 of the reply holds two four-bit fields: the high nibble is the profile
                // count and the low nibble is the current profile. Example: 0x31 gives a count of
                // 3 and a current value of 1, so 1 is returned.
                int Count = (tempbyte[5] >> 4) & 0x0F;

                int Current = tempbyte[5] & 0x0F;
                // A current value that is not below the count becomes 0. Example: 0x33 returns 0.
                // An empty path leaves the reply all zeros, so count and current are both 0 and
                // the result is 0.
                if (Current >= Count)
                {
                    return 0;
                }
                else return (byte)Current;
            }
            catch { return 0; }
        }
        /// <summary>
        /// 取得裝置RESPONSE訊號
        /// </summary>
        public static byte[] HIDSetFeature(byte[] SFBuffer, object DevicePath, object HIDDevicePath, int ReturnLength, byte ReturnID, int Checkbyte, uint Length, int delay)
        {
            // Returns the reply to the feature report. If DevicePath is empty, it returns a
            // zero-filled array of Length bytes instead. A shorter request is padded with zeros to
            // Length bytes, the length the device is told.
            Array.Resize(ref SFBuffer, (int)Length);
            // Counts send-and-read passes for the loop condition.
            int i = 0;
            byte[] Response = new byte[Length];
            if (DevicePath.ToString().Length > 0)
            {
                // Each pass opens a handle, sends the buffer, closes the handle, waits and then
                // reads the reply through GetFeature. The loop repeats only while i differs from
                // 1, and i is 1 after the first pass. So the body runs once, and the byte at
                // Checkbyte does not cause a repeat.
                do
                {

                    IntPtr TempHandle = NativeMethods.CreateFile(DevicePath.ToString(), 0, 3,
                                                                     IntPtr.Zero,
                                                                     3,
                                                                     0xC0000000,
                                                                     IntPtr.Zero);

                    // The send status goes into the shared field result and is not examined here;
                    // the read below happens whatever the status was.
                    result = NativeMethods.HidD_SetFeature(TempHandle, SFBuffer, Length);
                    CloseHandle(TempHandle);
                    i += 1;
                    // Gives the device time to prepare its reply before GetFeature reads it.
                    // Callers here pass 25 or 200 ms.
                    System.Threading.Thread.Sleep(delay);
                    // GetFeature opens HIDDevicePath, which can differ from DevicePath, and
                    // returns ReturnLength bytes with 0xff in byte 0 if the read fails. If
                    // HIDDevicePath is empty or ReturnLength is 0, it returns a single byte
                    // instead, so Response can be shorter than Length.
                    Response = GetFeature(ReturnID, HIDDevicePath, ReturnLength);
                } while (i != 1 && Response[Checkbyte] != 0xb0);
                return Response;
            }
            else
                return Response;
        }
        /// <summary>
        /// A null or empty path returns false without touching the device. When nDelayTime is 0 or
        /// more, the wait happens before the handle is closed, so the device is still open while it
        /// processes the report. A shorter buffer is padded with zeros to Length bytes.
        /// </summary>
        public static bool SetFeature(byte[] SFBuffer, object DevicePath, uint Length, int nDelayTime = -1)
        {
            if (DevicePath == null)
                return false;
            // Array.Resize also truncates a buffer longer than Length. Only the parameter is
            // rebound, so the caller's array reference keeps its own size.
            Array.Resize(ref SFBuffer, (int)Length);
            if (DevicePath.ToString().Length > 0)
            {
                IntPtr TempHandle = NativeMethods.CreateFile(DevicePath.ToString(), 0, 3,
                                                                     IntPtr.Zero,
                                                                     3,
                                                                     0xC0000000,
                                                                     IntPtr.Zero);

                // The status is stored in the shared field result and returned after the optional
                // wait and the close.
                result = NativeMethods.HidD_SetFeature(TempHandle, SFBuffer, Length);
                if (nDelayTime >= 0)
                    System.Threading.Thread.Sleep(nDelayTime);
                CloseHandle(TempHandle);
                return result;
            }
            else
                return false;

        }
        /// <summary>
        /// Sends an output report rather than a feature report, with the same null, empty-path and
        /// delay handling as SetFeature. The buffer is not resized, so its length and Length go to
        /// the native call exactly as the caller gives them.
        /// </summary>
        public static bool SetOutputReport(byte[] SFBuffer, object DevicePath, uint Length, int nDelayTime = -1)
        {
            if (DevicePath == null)
                return false;
            if (DevicePath.ToString().Length > 0)
            {
                IntPtr TempHandle = NativeMethods.CreateFile(DevicePath.ToString(), 0, 3,
                                                                     IntPtr.Zero,
                                                                     3,
                                                                     0xC0000000,
                                                                     IntPtr.Zero);

                result = NativeMethods.HidD_SetOutputReport(TempHandle, SFBuffer, Length);
                if (nDelayTime >= 0)
                    System.Threading.Thread.Sleep(nDelayTime);
                CloseHandle(TempHandle);
                return result;
            }
            else
                return false;

        }

        /// <summary>
        /// Returns SetFeature's status, which is false for a null or empty path.
        /// </summary>
        internal static bool EnableSetting(string HIDDEVICE)
        {
            #region Mouse_device_ON

            // Sends a fixed five-byte report, padded to 2053 bytes, then waits 300 ms before
            // closing.
            return SetFeature(new byte[] {0x0c, 0xc4, 0x00, 
                                            0x00, 0x00 }, HIDDEVICE, 2053, 300);

            #endregion
        }
        /// <summary>
        /// Requests the firmware version and returns byte 4 of the reply, or 0 for an empty path.
        /// Each attempt sends the padded request on its own handle, waits 15 ms before and after
        /// the send, and reads report 0x0C of 2053 bytes.
        /// </summary>
        public static byte GetFirmwareVer(object HIDDevicePath)
        {
            int i = 0;
            // Placeholder until the first read replaces it; only replies from GetFeature are
            // indexed below.
            byte[] Response = new byte[9];
            // The five-byte request is padded with zeros to the 2053-byte report size before any
            // attempt.
            byte[] Request = new byte[] { 0xc, 0xc4, 0x8, 0x0, 0x0 };
            Array.Resize(ref Request, 2053);
            if (HIDDevicePath.ToString().Length > 0)
            {
                // Response1 and Response2 hold captured version bytes, starting at -1 for "not yet
                // captured". A counts outer rounds.
                int Response1 = -1; int Response2 = -1; int A = 0;
                do
                {
                    // The inner loop repeats until byte 1 of the reply is 0xb0 or the attempt
                    // counter i equals 5. i is not reset between outer rounds, so the first round
                    // gets at most five attempts and a later round keeps counting from where the
                    // first stopped.
                    do
                    {
                        System.Threading.Thread.Sleep(15);
                        i = i + 1;
                        IntPtr TempHandle = NativeMethods.CreateFile(HIDDevicePath.ToString(),
                                                                      0,
                                                                      3,
                                                                      IntPtr.Zero,
                                                                      3,
                                                                      0xC0000000,
                                                                      IntPtr.Zero);
                        result = NativeMethods.HidD_SetFeature(TempHandle,
                                                                Request,
                                                               2053);

                        CloseHandle(TempHandle);
                        System.Threading.Thread.Sleep(15);
                        Response = Functions.GetFeature(0xc, HIDDevicePath, 2053);
                    } while (i != 5 && Response[1] != 0xb0);

                    // When byte 1 is not 0xb0 or byte 2 is not 0x55, both captures still hold -1.
                    // The first two statements then set Response1 and Response2 to the same
                    // Response[4] in one pass, so they compare equal and that byte is returned at
                    // once.
                    if (Response[1] != 0xb0 || Response[2] != 0x55)
                    {
                        if (Response1 == -1 && Response2 == -1) { Response1 = Response[4]; }
                        if (Response1 != -1 && Response2 == -1) { Response2 = Response[4]; }
                        if (Response1 != -1 && Response2 != -1)
                        {
                            if (Response1 != Response2)
                            { Response1 = -1; Response1 = -1; A = -1; }
                            else { return Response[4] ; }
                            
                        }
                    }
                    // A reply carrying both status bytes skips the capture and counts as a round;
                    // after two such rounds the loop ends.
                    A = A + 1;
                } while (2 > A);
                // Returns byte 4 of the last reply read.
                return Response[4];
            }
            else
                return 0x00;
        }
        /// <summary>
        /// 取得滑鼠此Profile的設定資料
        /// </summary>
        public static byte[] GetProfileData(string HIDDEVICE, string MOUSEDEVICE, byte ProfileNum)
        {
            // Sends the profile read command with ProfileNum in byte 3, waits 200 ms and reads
            // report 5, 2053 bytes long, from the same path. Checkbyte 1 is passed, but
            // HIDSetFeature makes a single pass either way. An empty path gives 2053 zero bytes.
            return Functions.HIDSetFeature(new byte[] { 0x0C, 0xC4, 0x0C, ProfileNum, 0x00}, HIDDEVICE, HIDDEVICE, 2053, 5, 1, 2053, 200);
        }
        #endregion

        #region "Call"
        /// <summary>
        /// 返回對話筐取得的PATH，檔案，無FORMAT檔案
        /// </summary>
        /// <param name="DereferenceLinks"></param>
        /// <returns>Element0 FULL PATH  
        ///Element1 FILE ONLY
        ///Element2 無EXE、PNG  
        ///若關閉，回傳Element0= """、 Element1= ""、 Element2= ""</returns>
        public static string[] SelectLinkFile(bool DereferenceLinks)
        {
            // Any SystemException thrown inside is caught and turned into three empty strings, the
            // same result as a cancelled dialog.
            try
            {
                Microsoft.Win32.OpenFileDialog OpenFileDialog1 = new Microsoft.Win32.OpenFileDialog();
                OpenFileDialog1.DereferenceLinks = DereferenceLinks;
                // The filter offers two choices, .exe files and .com files, with .exe listed
                // first.
                OpenFileDialog1.Filter = "EXE File (*.exe)|*.exe|COM File (*.com)|*.com";
                OpenFileDialog1.ValidateNames = true;
                bool result = OpenFileDialog1.ShowDialog().Value;
                string FName = "";
                // Only a confirmed dialog with a file name continues; cancelling returns three
                // empty strings.
                if (result == true && OpenFileDialog1.FileName != "")
                {

                    // Element 2 is filled only when DereferenceLinks is true; otherwise it stays
                    // "".
                    if (DereferenceLinks)
                    {
                        // Contains is an ordinal, case-sensitive test, so the name table applies
                        // only when the folder text holds both "Windows" and "Installer" in that
                        // casing. Inside such a folder, an unlisted file name leaves element 2
                        // empty. Outside it, element 2 is the file name without its extension.
                        if (System.IO.Path.GetDirectoryName(OpenFileDialog1.FileName).Contains("Windows")
                            && System.IO.Path.GetDirectoryName(OpenFileDialog1.FileName).Contains("Installer"))
                        {
                            // Each listed icon file name maps to a fixed program name. Example: a
                            // file named wordicon.exe in a folder under Windows\Installer gives
                            // "WINWORD" in element 2.
                            if (System.IO.Path.GetFileNameWithoutExtension(OpenFileDialog1.FileName) == "_E0F0F46487D781D752E746")
                                FName = "bushound";
                            else if (System.IO.Path.GetFileNameWithoutExtension(OpenFileDialog1.FileName) == "accicons")
                                FName = "MSACCESS";
                            else if (System.IO.Path.GetFileNameWithoutExtension(OpenFileDialog1.FileName) == "xlicons")
                                FName = "EXCEL";
                            else if (System.IO.Path.GetFileNameWithoutExtension(OpenFileDialog1.FileName) == "inficon")
                                FName = "INFOPATH";
                            else if (System.IO.Path.GetFileNameWithoutExtension(OpenFileDialog1.FileName) == "joticon")
                                FName = "ONENOTE";
                            else if (System.IO.Path.GetFileNameWithoutExtension(OpenFileDialog1.FileName) == "outicon")
                                FName = "OUTLOOK";
                            else if (System.IO.Path.GetFileNameWithoutExtension(OpenFileDialog1.FileName) == "pptico")
                                FName = "POWERPNT";
                            else if (System.IO.Path.GetFileNameWithoutExtension(OpenFileDialog1.FileName) == "pubs")
                                FName = "MSPUB";
                            else if (System.IO.Path.GetFileNameWithoutExtension(OpenFileDialog1.FileName) == "grvicons")
                                FName = "GROOVE";
                            else if (System.IO.Path.GetFileNameWithoutExtension(OpenFileDialog1.FileName) == "wordicon")
                                FName = "WINWORD";
                        }
                        else FName = System.IO.Path.GetFileNameWithoutExtension(OpenFileDialog1.FileName);
                    }


                }
                else
                { return new string[] { "", "", "" }; }

                return new string[] { OpenFileDialog1.FileName,//E0
                                  System.IO.Path.GetFileNameWithoutExtension(OpenFileDialog1.FileName),//E1
                                  FName };//E2

            }
            catch (SystemException)
            { return new string[] { "", "", "" }; }
        }

        /// <summary>
        /// Works like SelectLinkFile, but with a PNG-only filter and no name table. Element 2
        /// equals element 1 when DereferenceLinks is true and is "" otherwise. Cancelling or a
        /// SystemException gives three empty strings.
        /// </summary>
        public static string[] SelectPNGFile(bool DereferenceLinks)
        {
            try
            {
                Microsoft.Win32.OpenFileDialog OpenFileDialog1 = new Microsoft.Win32.OpenFileDialog();
                OpenFileDialog1.DereferenceLinks = DereferenceLinks;
                OpenFileDialog1.Filter = "PNG File (*.png)|*.png";
                OpenFileDialog1.ValidateNames = true;
                bool result = OpenFileDialog1.ShowDialog().Value;
                string FName = "";
                if (result == true && OpenFileDialog1.FileName != "")
                {

                    if (DereferenceLinks)
                    {
                        FName = System.IO.Path.GetFileNameWithoutExtension(OpenFileDialog1.FileName);
                    }
                }
                else
                { return new string[] { "", "", "" }; }

                return new string[] { OpenFileDialog1.FileName,//E0
                                  System.IO.Path.GetFileNameWithoutExtension(OpenFileDialog1.FileName),//E1
                                  FName };//E2

            }
            catch (SystemException)
            { return new string[] { "", "", "" }; }
        }


        /// <summary>
        /// 呼叫韌體更新EXE，回傳ExitCode "TRUE"為成功
        /// </summary>
        /// <returns></returns>
        public static bool CallUpdateFirmwareEXE()
        {
            // The program is looked up in the process's current working directory, which need not
            // be the folder of the running executable.
            string fname = System.Environment.CurrentDirectory + "\\FWUpdate.exe";
            System.Diagnostics.Process proc = new System.Diagnostics.Process();
            System.Diagnostics.ProcessStartInfo startInf = new System.Diagnostics.ProcessStartInfo();
            startInf.FileName = fname;
            proc.StartInfo = startInf;
            // Start and WaitForExit block the caller until the updater ends. An exception from
            // Start, such as one for a missing file, is not caught here and reaches the caller.
            proc.Start();
            proc.WaitForExit();
            int ExitCode = proc.ExitCode;
            proc.Dispose();
            // Only exit code 0 gives true; every other code gives false.
            if (ExitCode == 0)
            { return true; }
            else
            { return false; }
        }
        #endregion

        #region "Convert"
        /// <summary>
        /// Converts a PMW3325 value to a UI step from 1 to 49 (0x01 to 0x31). It uses a fixed table
        /// of 49 values from 0x04 to 0x73, spaced two or three apart. Only exact table values
        /// match. Anything else, such as 0x05 between the first two entries, falls to the default
        /// step 1 rather than the nearest step. Example: 0x0b gives step 4.
        /// </summary>
        public static byte ConvertPMW3325ValueToUI(byte PMW3325Value)
        {
            // Default for unlisted values; it equals the step for 0x04.
            byte ui = 0x01;
            switch (PMW3325Value)
            {
                case 0x04:
                    {
                        ui = 0x01;
                        break;
                    }
                case 0x06:
                    {
                        ui = 0x02;
                        break;
                    }
                case 0x08:
                    {
                        ui = 0x03;
                        break;
                    }
                case 0x0b:
                    {
                        ui = 0x04;
                        break;
                    }
                case 0x0d:
                    {
                        ui = 0x05;
                        break;
                    }
                case 0x0f:
                    {
                        ui = 0x06;
                        break;
                    }
                case 0x12:
                    {
                        ui = 0x07;
                        break;
                    }
                case 0x14:
                    {
                        ui = 0x08;
                        break;
                    }
                case 0x16:
                    {
                        ui = 0x09;
                        break;
                    }
                case 0x19:
                    {
                        ui = 0x0a;
                        break;
                    }
                case 0x1b:
                    {
                        ui = 0x0b;
                        break;
                    }
                case 0x1d:
                    {
                        ui = 0x0c;
                        break;
                    }
                case 0x20:
                    {
                        ui = 0x0d;
                        break;
                    }
                case 0x22:
                    {
                        ui = 0x0e;
                        break;
                    }
                case 0x24:
                    {
                        ui = 0x0f;
                        break;
                    }
                case 0x27:
                    {
                        ui = 0x10;
                        break;
                    }
                case 0x29:
                    {
                        ui = 0x11;
                        break;
                    }
                case 0x2b:
                    {
                        ui = 0x12;
                        break;
                    }
                case 0x2e:
                    {
                        ui = 0x13;
                        break;
                    }
                case 0x30:
                    {
                        ui = 0x14;
                        break;
                    }
                case 0x32:
                    {
                        ui = 0x15;
                        break;
                    }
                case 0x34:
                    {
                        ui = 0x16;
                        break;
                    }
                case 0x37:
                    {
                        ui = 0x17;
                        break;
                    }
                case 0x39:
                    {
                        ui = 0x18;
                        break;
                    }
                case 0x3b:
                    {
                        ui = 0x19;
                        break;
                    }
                case 0x3e:
                    {
                        ui = 0x1a;
                        break;
                    }
                case 0x40:
                    {
                        ui = 0x1b;
                        break;
                    }
                case 0x42:
                    {
                        ui = 0x1c;
                        break;
                    }
                case 0x45:
                    {
                        ui = 0x1d;
                        break;
                    }
                case 0x47:
                    {
                        ui = 0x1e;
                        break;
                    }
                case 0x49:
                    {
                        ui = 0x1f;
                        break;
                    }
                case 0x4c:
                    {
                        ui = 0x20;
                        break;
                    }
                case 0x4e:
                    {
                        ui = 0x21;
                        break;
                    }
                case 0x50:
                    {
                        ui = 0x22;
                        break;
                    }
                case 0x53:
                    {
                        ui = 0x23;
                        break;
                    }
                case 0x55:
                    {
                        ui = 0x24;
                        break;
                    }
                case 0x57:
                    {
                        ui = 0x25;
                        break;
                    }
                case 0x5a:
                    {
                        ui = 0x26;
                        break;
                    }
                case 0x5c:
                    {
                        ui = 0x27;
                        break;
                    }
                case 0x5e:
                    {
                        ui = 0x28;
                        break;
                    }
                case 0x61:
                    {
                        ui = 0x29;
                        break;
                    }
                case 0x63:
                    {
                        ui = 0x2a;
                        break;
                    }
                case 0x65:
                    {
                        ui = 0x2b;
                        break;
                    }
                case 0x68:
                    {
                        ui = 0x2c;
                        break;
                    }
                case 0x6a:
                    {
                        ui = 0x2d;
                        break;
                    }
                case 0x6c:
                    {
                        ui = 0x2e;
                        break;
                    }
                case 0x6f:
                    {
                        ui = 0x2f;
                        break;
                    }
                case 0x71:
                    {
                        ui = 0x30;
                        break;
                    }
                case 0x73:
                    {
                        ui = 0x31;
                        break;
                    }


            }
            return ui;

        }
        /// <summary>
        /// Inverse of ConvertPMW3325ValueToUI over the same 49 pairs, so converting any step from 1
        /// to 49 and back returns the same step. Example: step 0x0d gives 0x20. Steps outside the
        /// table, including 0 and anything above 0x31, give 0x04, the value for step 1.
        /// </summary>
        public static byte ConvertUIToPMW3325Value(byte UI)
        {
            byte PMW3325Value = 0x04;
            switch (UI)
            {
                case 0x01:
                    {
                        PMW3325Value = 0x04;
                        break;
                    }
                case 0x02:
                    {
                        PMW3325Value = 0x06;
                        break;
                    }
                case 0x03:
                    {
                        PMW3325Value = 0x08;
                        break;
                    }
                case 0x04:
                    {
                        PMW3325Value = 0x0b;
                        break;
                    }
                case 0x05:
                    {
                        PMW3325Value = 0x0d;
                        break;
                    }
                case 0x06:
                    {
                        PMW3325Value = 0x0f;
                        break;
                    }
                case 0x07:
                    {
                        PMW3325Value = 0x12;
                        break;
                    }
                case 0x08:
                    {
                        PMW3325Value = 0x14;
                        break;
                    }
                case 0x09:
                    {
                        PMW3325Value = 0x16;
                        break;
                    }
                case 0x0a:
                    {
                        PMW3325Value = 0x19;
                        break;
                    }
                case 0x0b:
                    {
                        PMW3325Value = 0x1b;
                        break;
                    }
                case 0x0c:
                    {
                        PMW3325Value = 0x1d;
                        break;
                    }
                case 0x0d:
                    {
                        PMW3325Value = 0x20;
                        break;
                    }
                case 0x0e:
                    {
                        PMW3325Value = 0x22;
                        break;
                    }
                case 0x0f:
                    {
                        PMW3325Value = 0x24;
                        break;
                    }
                case 0x10:
                    {
                        PMW3325Value = 0x27;
                        break;
                    }
                case 0x11:
                    {
                        PMW3325Value = 0x29;
                        break;
                    }
                case 0x12:
                    {
                        PMW3325Value = 0x2b;
                        break;
                    }
                case 0x13:
                    {
                        PMW3325Value = 0x2e;
                        break;
                    }
                case 0x14:
                    {
                        PMW3325Value = 0x30;
                        break;
                    }
                case 0x15:
                    {
                        PMW3325Value = 0x32;
                        break;
                    }
                case 0x16:
                    {
                        PMW3325Value = 0x34;
                        break;
                    }
                case 0x17:
                    {
                        PMW3325Value = 0x37;
                        break;
                    }
                case 0x18:
                    {
                        PMW3325Value = 0x39;
                        break;
                    }
                case 0x19:
                    {
                        PMW3325Value = 0x3b;
                        break;
                    }
                case 0x1a:
                    {
                        PMW3325Value = 0x3e;
                        break;
                    }
                case 0x1b:
                    {
                        PMW3325Value = 0x40;
                        break;
                    }
                case 0x1c:
                    {
                        PMW3325Value = 0x42;
                        break;
                    }
                case 0x1d:
                    {
                        PMW3325Value = 0x45;
                        break;
                    }
                case 0x1e:
                    {
                        PMW3325Value = 0x47;
                        break;
                    }
                case 0x1f:
                    {
                        PMW3325Value = 0x49;
                        break;
                    }
                case 0x20:
                    {
                        PMW3325Value = 0x4c;
                        break;
                    }
                case 0x21:
                    {
                        PMW3325Value = 0x4e;
                        break;
                    }
                case 0x22:
                    {
                        PMW3325Value = 0x50;
                        break;
                    }
                case 0x23:
                    {
                        PMW3325Value = 0x53;
                        break;
                    }
                case 0x24:
                    {
                        PMW3325Value = 0x55;
                        break;
                    }
                case 0x25:
                    {
                        PMW3325Value = 0x57;
                        break;
                    }
                case 0x26:
                    {
                        PMW3325Value = 0x5a;
                        break;
                    }
                case 0x27:
                    {
                        PMW3325Value = 0x5c;
                        break;
                    }
                case 0x28:
                    {
                        PMW3325Value = 0x5e;
                        break;
                    }
                case 0x29:
                    {
                        PMW3325Value = 0x61;
                        break;
                    }
                case 0x2a:
                    {
                        PMW3325Value = 0x63;
                        break;
                    }
                case 0x2b:
                    {
                        PMW3325Value = 0x65;
                        break;
                    }
                case 0x2c:
                    {
                        PMW3325Value = 0x68;
                        break;
                    }
                case 0x2d:
                    {
                        PMW3325Value = 0x6a;
                        break;
                    }
                case 0x2e:
                    {
                        PMW3325Value = 0x6c;
                        break;
                    }
                case 0x2f:
                    {
                        PMW3325Value = 0x6f;
                        break;
                    }
                case 0x30:
                    {
                        PMW3325Value = 0x71;
                        break;
                    }
                case 0x31:
                    {
                        PMW3325Value = 0x73;
                        break;
                    }


            }
            return PMW3325Value;
        }
        #endregion
    }
}
