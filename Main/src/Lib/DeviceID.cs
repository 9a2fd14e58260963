using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace Lib
{
    public static class DeviceID
    {
        private const uint RIDI_DEVICEINFO = 0x2000000B;

        // RID_DEVICE_INFO: cbSize, dwType and a union of at most six DWORDs.
        private const int DeviceInfoSize = 32;

        /// <summary>
        /// Gives the product id of the HID device that sent the raw input (raw[0][2] is its
        /// handle), or 0 for a mouse, a keyboard or when it cannot be read.
        /// </summary>
        public static int GetDeviceRawInputPID(ArrayList[] raw)
        {
            if (raw[0].Count < 3)
            {
                return 0;
            }
            IntPtr info = Marshal.AllocHGlobal(DeviceInfoSize);
            try
            {
                Marshal.WriteInt32(info, 0, DeviceInfoSize);
                uint size = DeviceInfoSize;
                if (Rawinput.GetRawInputDeviceInfo((IntPtr)raw[0][2], RIDI_DEVICEINFO, info, ref size) == uint.MaxValue)
                {
                    return 0;
                }
                // dwType 2 is RIM_TYPEHID, whose dwVendorId and dwProductId follow dwType.
                if (Marshal.ReadInt32(info, 4) != 2)
                {
                    return 0;
                }
                return Marshal.ReadInt32(info, 12);
            }
            finally
            {
                Marshal.FreeHGlobal(info);
            }
        }
    }
}
