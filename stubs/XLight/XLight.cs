// Stand-in for OxySec XLight, the USB hardware licence key library. The key is a device that
// can't be had here, so this stands for a machine with no key plugged in: locate finds no
// device and every other call returns an error code. Nothing can make it report a key.
namespace OxySec.XLight
{
    public static class XLight
    {
        /// <summary>
        /// The error code every call returns: no key is plugged in.
        /// </summary>
        public const int NoDevice = -1;

        public static int locate(string label)
        {
            return NoDevice;
        }

        public static int get_info(uint device, out uint serialNumber, out uint type, out uint flags, out uint memSize, out byte[] info)
        {
            serialNumber = type = flags = memSize = 0;
            info = new byte[0];
            return NoDevice;
        }

        public static int write(uint device, string password, uint address, byte[] data)
        {
            return NoDevice;
        }

        public static int read(uint device, string password, uint address, out byte[] data)
        {
            data = new byte[0];
            return NoDevice;
        }
    }
}
