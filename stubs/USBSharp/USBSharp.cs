// Stand-in for USBSharp (USBSharpNS.USBSharp), the Windows SetupAPI HID device enumeration used to
// find a USB scale: a plain stand-in that finds no HID device. Enumeration returns 0 ("no more
// devices") from the first index on and the device path stays empty, so the callers report that
// no USB scale is attached. (The program opens a found path with kernel32 CreateFile, which Mono
// on Linux does not have, so a listed device could not be read in any case.)
namespace USBSharpNS
{
    public class USBSharp
    {
        public string DevicePathName = "";
        public string Manufacturer = "";
        public string Model = "";

        public void CT_HidGuid()
        {
        }

        public int CT_SetupDiGetClassDevs()
        {
            return 0;
        }

        public int CT_SetupDiEnumDeviceInterfaces(int memberIndex)
        {
            return 0;
        }

        public int CT_SetupDiGetDeviceInterfaceDetail(ref int RequiredSize, int DeviceInterfaceDetailDataSize)
        {
            RequiredSize = 0;
            return 0;
        }

        public int CT_SetupDiGetDeviceInterfaceDetailx(ref int RequiredSize, int DeviceInterfaceDetailDataSize)
        {
            DevicePathName = "";
            RequiredSize = 0;
            return 0;
        }
    }
}
