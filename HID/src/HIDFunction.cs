using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace HID
{
    public class HIDFunction
    {
        /// <summary>
        /// The device ListForHidDevice has open at the moment; GetMName and GetPName read it.
        /// </summary>
        public static IntPtr OpenHIDHandle;

        /// <summary>
        /// Lists the mouse's vendor collections: [0] device paths, [1] manufacturer, [2] product,
        /// [3] VID, [4] PID, [5] firmware version.
        /// </summary>
        public static ArrayList[] ListForHidDevice()
        {
            // The six lists stay parallel, so index n in each describes the same device.
            ArrayList[] list = { new ArrayList(), new ArrayList(), new ArrayList(), new ArrayList(), new ArrayList(), new ArrayList() };
            Guid hidGuid;
            NativeMethods.HidD_GetHidGuid(out hidGuid);
            IntPtr deviceSet = NativeMethods.SetupDiGetClassDevs(ref hidGuid, IntPtr.Zero, IntPtr.Zero, NativeMethods.DIGCF_PRESENT | NativeMethods.DIGCF_DEVICEINTERFACE);
            NativeMethods.SP_DEVICE_INTERFACE_DATA deviceInterface = new NativeMethods.SP_DEVICE_INTERFACE_DATA();
            // SetupDiEnumDeviceInterfaces needs cbSize set to the structure's size before the
            // first call.
            deviceInterface.cbSize = Marshal.SizeOf(deviceInterface);
            // Enumeration stops at the first index with no interface, which is past the last one.
            for (uint i = 0; NativeMethods.SetupDiEnumDeviceInterfaces(deviceSet, IntPtr.Zero, ref hidGuid, i, ref deviceInterface); i++)
            {
                string path = GetDevicePath(deviceSet, ref deviceInterface);
                // Access 0 with read and write sharing (3) and OPEN_EXISTING (3) is enough to
                // query attributes and preparsed data, even when another process holds the device
                // open.
                OpenHIDHandle = NativeMethods.CreateFile(path, 0, 3, IntPtr.Zero, 3, 0, IntPtr.Zero);
                NativeMethods.HIDD_ATTRIBUTES attributes = new NativeMethods.HIDD_ATTRIBUTES();
                attributes.Size = Marshal.SizeOf(attributes);
                if (NativeMethods.HidD_GetAttributes(OpenHIDHandle, ref attributes) && IsMouse(attributes) && IsVendorCollection(OpenHIDHandle))
                {
                    list[0].Add(path);
                    // GetMName and GetPName read OpenHIDHandle, so they must run before it is
                    // closed below.
                    list[1].Add(Functions.GetMName());
                    list[2].Add(Functions.GetPName());
                    list[3].Add((int)attributes.VendorID);
                    list[4].Add((int)attributes.ProductID);
                    list[5].Add(Functions.GetFirmwareVer(path));
                }
                // The handle is closed for every interface, matched or not, and OpenHIDHandle
                // keeps that closed value after the loop.
                Functions.CloseHandle(OpenHIDHandle);
            }
            NativeMethods.SetupDiDestroyDeviceInfoList(deviceSet);
            return list;
        }

        /// <summary>
        /// The mouse (VID 0x12CF, PID 0x0C02) and the model whose firmware goes to the updater.
        /// </summary>
        private static bool IsMouse(NativeMethods.HIDD_ATTRIBUTES Attributes)
        {
            return (Attributes.VendorID == 0x12CF && Attributes.ProductID == 0x0C02)
                || (Attributes.VendorID == 1578 && Attributes.ProductID == 12971);
        }

        /// <summary>
        /// The collection that takes the feature reports is on a vendor-defined usage page.
        /// </summary>
        private static bool IsVendorCollection(IntPtr Handle)
        {
            IntPtr preparsed;
            if (!NativeMethods.HidD_GetPreparsedData(Handle, out preparsed))
            {
                return false;
            }
            NativeMethods.HIDP_CAPS caps;
            NativeMethods.HidP_GetCaps(preparsed, out caps);
            // Only caps is needed, so the preparsed data is freed before the test.
            NativeMethods.HidD_FreePreparsedData(preparsed);
            // HID reserves usage pages 0xFF00 to 0xFFFF for vendor use.
            return caps.UsagePage >= 0xFF00;
        }

        private static string GetDevicePath(IntPtr DeviceSet, ref NativeMethods.SP_DEVICE_INTERFACE_DATA DeviceInterface)
        {
            int size;
            // This first call only reports the buffer size needed in size; with no buffer it is
            // expected to fail.
            NativeMethods.SetupDiGetDeviceInterfaceDetail(DeviceSet, ref DeviceInterface, IntPtr.Zero, 0, out size, IntPtr.Zero);
            IntPtr detail = Marshal.AllocHGlobal(size);
            // cbSize of SP_DEVICE_INTERFACE_DETAIL_DATA_W: 8 on 64-bit, 6 on 32-bit.
            Marshal.WriteInt32(detail, IntPtr.Size == 8 ? 8 : 6);
            NativeMethods.SetupDiGetDeviceInterfaceDetail(DeviceSet, ref DeviceInterface, detail, size, out size, IntPtr.Zero);
            // The device path starts right after the 4-byte cbSize field, so the string is read
            // from offset 4.
            string path = Marshal.PtrToStringUni(detail + 4);
            Marshal.FreeHGlobal(detail);
            return path;
        }
    }
}
