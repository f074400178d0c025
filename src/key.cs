/*
 * Detects an XLight hardware key and checks it with a write-then-read round trip. The constructor
 * locates the key, keeps its handle in device and the result in isKeyAvailable, then writes a
 * fixed 64-byte pattern at address 4 and keeps a copy in writtenData. ReadInMyXLight reads the
 * same address and compares it with that copy. A return of 0 means success.
 */
using System;
using System.Windows.Forms;
using OxySec.XLight;


namespace Spa24H_Evo
{
public class key
{
    private byte[] writtenData = new byte[64];
    public bool isKeyAvailable;
    public uint device;
    public key()
    {
        isKeyAvailable = checkKeyAvailability();
        WriteInMyXLight(device);
    }

    public int WriteInMyXLight(uint device)
    {
        string password;

        byte[] data = new byte[64];
        uint address;

        address = 4;
        // Only bytes 1 to 16 are set, to the values 1 to 16; byte 0 and bytes 17 to 63 stay 0. The
        // whole array is what ReadInMyXLight compares against.
        for (int i = 1; i <= 16; i++)
        {
            data[i] =  Convert.ToByte(i);
        }
        writtenData = data;

        password = "XLIGHT_PASSWORD_PLACEHOLDER";

        int retVal = XLight.write(device, password, address, data);

        if (retVal != 0)
        {
            Console.WriteLine("An error has occurred running xlt_write\n");
        }

        return retVal;
    }

    public int ReadInMyXLight(uint device)
    {
        int retVal;
        String password;
        byte[] data = new byte[64];
        uint address;


        address = 4; 
                    
        password = "XLIGHT_PASSWORD_PLACEHOLDER";

        retVal = XLight.read(device, password, address, out data);

        if (retVal != 0)
        {
            Console.WriteLine("An error has occurred running xlt_read\n");
        }
        else
        {
            // Compares all 64 bytes, and any mismatch turns a successful read into -7.
            for (int i = 0; i < 64; i++)
            {
                if (data[i] != writtenData[i])
                {
                    retVal = -7;
                }
            }
        }

        return retVal;
    }


    /// <summary>
    /// Sets device and isKeyAvailable as a side effect, and the constructor relies on device being
    /// set before it writes. The key counts as available when get_info returns 0 for the located
    /// handle.
    /// </summary>
    public bool checkKeyAvailability()
    {
        bool retVal = false;
        int check = 0;
        device = (uint)XLight.locate("Next Solution - Spa24H Evo");
        if (device >= 0)
        {
            byte[] info;
            uint uSerialNumber, uType, uFlags, uMemSize;
            check = XLight.get_info(device, out uSerialNumber, out uType, out uFlags, out uMemSize, out info);
            if (check == 0)
            {
                retVal = true;
            }
            else
            {
                retVal = false;
            }
        }
        else
        {
            retVal = false;
        }


        if (device >= 0 && check == 0)
        {
            retVal = true;
        }

        isKeyAvailable = retVal;
        return retVal;
    }

}
}
