using System;
using System.Linq;
using System.Threading;
using Microsoft.Win32;

namespace HID
{
    /// <summary>
    /// The mouse's memory commands, sent as feature report 0x0C like Functions' own: 0x02 writes and
    /// 0x03 reads Length bytes at a 16-bit address. A read is answered through raw input with
    /// input report 4: [4, 3, address low, address high, length, data...], whose first five bytes
    /// reach SetFeedBackCommand.
    /// </summary>
    public class ZalviriaCommand
    {
        private const uint ReportLength = 2053;
        private const int ActiveProfileAddress = 0x2600;
        private const int ProfileAddress = 0xBE00;
        private const int ProfileSize = 0x80;
        private const int ButtonAddress = 0xC000;
        private const int ButtonSize = 0x200;
        private const int WriteChunk = 0x80;
        private const int ReplyTimeout = 500;

        private static readonly ManualResetEvent Reply = new ManualResetEvent(false);
        private static byte[] Expected = new byte[0];

        /// <summary>
        /// Opens a batch of writes (the EnableSetting command).
        /// </summary>
        public static bool StartCommand(string HIDDEVICE)
        {
            return Functions.EnableSetting(HIDDEVICE);
        }

        /// <summary>
        /// Closes a batch of writes: the device keeps what was written.
        /// </summary>
        public static bool EndCommand(string HIDDEVICE)
        {
            return Functions.SetFeature(Command(0xC4, 0x01, 0x00, 0x00), HIDDEVICE, ReportLength, 300);
        }

        public static bool ReadProfileData(string HIDDEVICE, byte Profile, UInt16 Length)
        {
            return Read(HIDDEVICE, ProfileAddress + ProfileSize * Profile, Length);
        }

        /// <summary>
        /// Reads the 512-byte block of one button in Chunk-byte reads.
        /// </summary>
        public static bool ReadButtonData(string HIDDEVICE, byte Profile, byte Button, int Chunk)
        {
            int address = ButtonAddress + ButtonSize * (Button + 4 * Profile);
            bool result = true;
            for (int offset = 0; offset < ButtonSize; offset += Chunk)
            {
                result &= Read(HIDDEVICE, address + offset, Math.Min(Chunk, ButtonSize - offset));
            }
            return result;
        }

        public static bool WriteProfileData(string HIDDEVICE, byte[] Data, byte Profile, byte Length)
        {
            return Write(HIDDEVICE, ProfileAddress + ProfileSize * Profile, Data, Length);
        }

        /// <summary>
        /// Writes a 512-byte button block to Slot (button + 4 × profile).
        /// </summary>
        public static bool WriteButtonData(string HIDDEVICE, byte[] Data, byte Slot)
        {
            return Write(HIDDEVICE, ButtonAddress + ButtonSize * Slot, Data, Data.Length);
        }

        public static bool WriteProfileNum(string HIDDEVICE, byte Profile)
        {
            return Write(HIDDEVICE, ActiveProfileAddress, new byte[] { Profile }, 1);
        }

        /// <summary>
        /// Takes the first five bytes of every report from the mouse; the one a read waits for ends
        /// its wait.
        /// </summary>
        public static void SetFeedBackCommand(byte[] Header)
        {
            lock (Reply)
            {
                if (Header.SequenceEqual(Expected))
                {
                    Reply.Set();
                }
            }
        }

        /// <summary>
        /// Links a program to Profile. Lines are a .L file's lines: full path, file name, process name.
        /// </summary>
        public static void writeLinkProgramRegister(byte Profile, string[] Lines, string Product, string Company)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\" + Company + "\\" + Product))
            {
                key.SetValue("Profile" + Profile + "Link", string.Join("|", Lines));
            }
        }

        /// <summary>
        /// Finds the profile a program is linked to, by its process name or, with FullPath, by its
        /// path: { path, process name, profile number }, all empty when it is not linked.
        /// </summary>
        public static string[] GetLinkProfileData(string ProcessName, bool FullPath, string Product, string Company)
        {
            using (RegistryKey key = Registry.CurrentUser.CreateSubKey("Software\\" + Company + "\\" + Product))
            {
                for (int i = 0; i < 4; i++)
                {
                    string[] link = Convert.ToString(key.GetValue("Profile" + i + "Link")).Split('|');
                    if (link.Length > 2 && link[FullPath ? 0 : 2] == ProcessName)
                    {
                        return new string[] { link[0], link[2], i.ToString() };
                    }
                }
            }
            return new string[] { "", "", "" };
        }

        private static byte[] Command(byte Code, byte B2, byte B3, byte B4)
        {
            byte[] buffer = new byte[ReportLength];
            buffer[0] = 0x0C;
            buffer[1] = Code;
            buffer[2] = B2;
            buffer[3] = B3;
            buffer[4] = B4;
            return buffer;
        }

        /// <summary>
        /// Sends a read and waits, at most ReplyTimeout ms, for its reply.
        /// </summary>
        private static bool Read(string HIDDEVICE, int Address, int Length)
        {
            byte[] command = Command(0x03, (byte)Address, (byte)(Address >> 8), (byte)Length);
            lock (Reply)
            {
                Expected = new byte[] { 4, 3, command[2], command[3], command[4] };
                Reply.Reset();
            }
            Functions.SetFeature(command, HIDDEVICE, ReportLength);
            return Reply.WaitOne(ReplyTimeout);
        }

        private static bool Write(string HIDDEVICE, int Address, byte[] Data, int Length)
        {
            bool result = true;
            for (int offset = 0; offset < Length; offset += WriteChunk)
            {
                int count = Math.Min(WriteChunk, Length - offset);
                byte[] command = Command(0x02, (byte)(Address + offset), (byte)((Address + offset) >> 8), (byte)count);
                Array.Copy(Data, offset, command, 5, count);
                result &= Functions.SetFeature(command, HIDDEVICE, ReportLength, 10);
            }
            return result;
        }
    }
}
