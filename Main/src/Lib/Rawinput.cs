using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Lib
{
    public static class Rawinput
    {
        public const int WM_INPUT = 0x00FF;
        public const uint RIDI_DEVICENAME = 0x20000007;

        private const uint RID_INPUT = 0x10000003;
        private const uint RIDEV_PAGEONLY = 0x00000020;
        private const uint RIDEV_INPUTSINK = 0x00000100;

        [StructLayout(LayoutKind.Sequential)]
        private struct RAWINPUTDEVICE
        {
            public ushort usUsagePage;
            public ushort usUsage;
            public uint dwFlags;
            public IntPtr hwndTarget;
        }

        // The A form, so that RIDI_DEVICENAME gives an ANSI string.
        [DllImport("user32.dll", EntryPoint = "GetRawInputDeviceInfoA")]
        public static extern uint GetRawInputDeviceInfo(IntPtr hDevice, uint uiCommand, IntPtr pData, ref uint pcbSize);

        [DllImport("user32.dll")]
        private static extern uint GetRawInputData(IntPtr hRawInput, uint uiCommand, IntPtr pData, ref uint pcbSize, uint cbSizeHeader);

        [DllImport("user32.dll", SetLastError = true)]
        private static extern bool RegisterRawInputDevices(RAWINPUTDEVICE[] pRawInputDevices, uint uiNumDevices, uint cbSize);

        /// <summary>
        /// Reads the WM_INPUT data into [0] header (dwSize, dwType, hDevice, wParam), [1] mouse
        /// (usFlags, usButtonFlags, usButtonData, ulRawButtons, lLastX, lLastY), [2] keyboard
        /// (MakeCode, Flags, Reserved, VKey, Message, ExtraInformation) and [3] HID (the report
        /// bytes). Only the list of the input's type is filled besides the header.
        /// </summary>
        public static ArrayList[] GetRawData(IntPtr lParam)
        {
            ArrayList[] raw = { new ArrayList(), new ArrayList(), new ArrayList(), new ArrayList() };
            // RAWINPUTHEADER is two DWORDs and two pointer-sized fields: 16 bytes in a 32-bit
            // process, 24 in a 64-bit one.
            int headerSize = 8 + 2 * IntPtr.Size;
            uint size = 0;
            GetRawInputData(lParam, RID_INPUT, IntPtr.Zero, ref size, (uint)headerSize);
            if (size < headerSize)
            {
                return raw;
            }
            IntPtr buffer = Marshal.AllocHGlobal((int)size);
            try
            {
                if (GetRawInputData(lParam, RID_INPUT, buffer, ref size, (uint)headerSize) != size)
                {
                    return raw;
                }
                int type = Marshal.ReadInt32(buffer, 0);
                raw[0].Add(Marshal.ReadInt32(buffer, 4));
                raw[0].Add(type);
                raw[0].Add(Marshal.ReadIntPtr(buffer, 8));
                raw[0].Add(Marshal.ReadIntPtr(buffer, 8 + IntPtr.Size));
                IntPtr data = buffer + headerSize;
                if (type == 0)
                {
                    // RAWMOUSE: the button flags and data share a union that starts at offset 4.
                    raw[1].Add((int)(ushort)Marshal.ReadInt16(data, 0));
                    raw[1].Add((int)(ushort)Marshal.ReadInt16(data, 4));
                    raw[1].Add((int)Marshal.ReadInt16(data, 6));
                    raw[1].Add(Marshal.ReadInt32(data, 8));
                    raw[1].Add(Marshal.ReadInt32(data, 12));
                    raw[1].Add(Marshal.ReadInt32(data, 16));
                }
                else if (type == 1)
                {
                    raw[2].Add((int)(ushort)Marshal.ReadInt16(data, 0));
                    raw[2].Add((int)(ushort)Marshal.ReadInt16(data, 2));
                    raw[2].Add((int)(ushort)Marshal.ReadInt16(data, 4));
                    raw[2].Add((int)(ushort)Marshal.ReadInt16(data, 6));
                    raw[2].Add(Marshal.ReadInt32(data, 8));
                    raw[2].Add(Marshal.ReadInt32(data, 12));
                }
                else if (type == 2)
                {
                    // RAWHID: dwSizeHid and dwCount, then the reports, each with its report ID.
                    long count = (long)(uint)Marshal.ReadInt32(data, 0) * (uint)Marshal.ReadInt32(data, 4);
                    count = Math.Min(count, size - headerSize - 8);
                    for (int i = 0; i < count; i++)
                    {
                        raw[3].Add(Marshal.ReadByte(data, 8 + i));
                    }
                }
            }
            finally
            {
                Marshal.FreeHGlobal(buffer);
            }
            return raw;
        }

        /// <summary>
        /// Takes the mouse's vendor-defined collection (usage page 0xFF00), also while the window
        /// is in the background.
        /// </summary>
        public static bool RegHIDRawInput(IntPtr hwnd)
        {
            RAWINPUTDEVICE[] devices = new RAWINPUTDEVICE[1];
            devices[0].usUsagePage = 0xFF00;
            devices[0].usUsage = 0;
            devices[0].dwFlags = RIDEV_PAGEONLY | RIDEV_INPUTSINK;
            devices[0].hwndTarget = hwnd;
            return RegisterRawInputDevices(devices, 1, (uint)Marshal.SizeOf(typeof(RAWINPUTDEVICE)));
        }

        public static bool RegMouseKeyboardRawInput(IntPtr hwnd)
        {
            RAWINPUTDEVICE[] devices = new RAWINPUTDEVICE[2];
            devices[0].usUsagePage = 0x01;
            devices[0].usUsage = 0x02;
            devices[0].hwndTarget = hwnd;
            devices[1].usUsagePage = 0x01;
            devices[1].usUsage = 0x06;
            devices[1].hwndTarget = hwnd;
            return RegisterRawInputDevices(devices, 2, (uint)Marshal.SizeOf(typeof(RAWINPUTDEVICE)));
        }
    }
}
