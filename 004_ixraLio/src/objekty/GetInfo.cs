/*
 * Reads machine identifiers through WMI queries: a logical drive's volume serial number, the MAC
 * address of the first IP-enabled network adapter, and the first processor's ProcessorId. Each
 * method opens its own System.Management objects and disposes them before returning.
 */
using System;
using System.Management;

namespace ixraLio.objekty
{
    public class GetInfo
    {
        public string GetVolumeSerial(string strDriveLetter)
        {
            string result = string.Empty;
            // Empty or null falls back to drive C; the letter is then placed in a path like
            // win32_logicaldisk.deviceid="C:".
            if (strDriveLetter == "" || strDriveLetter == null) strDriveLetter = "C";
            using (
                ManagementObject disk =
                    new ManagementObject(@"win32_logicaldisk.deviceid=""" + strDriveLetter + @":""")
            )
            {
                // Get loads the instance's properties before VolumeSerialNumber is read.
                disk.Get();
                result = disk["VolumeSerialNumber"].ToString();
            }
            return result;
        }

        public string GetMACAddress()
        {
            using (
                ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration")
            )
            {
                using (ManagementObjectCollection moc = mc.GetInstances())
                {
                    string MACAddress = String.Empty;
                    foreach (ManagementObject mo in moc)
                    {
                        try
                        {
                            // Once a MAC address is found, later adapters are still enumerated and
                            // disposed, just not read.
                            if (MACAddress == String.Empty) // only return MAC Address from first card
                                if ((bool)(mo["IPEnabled"])) MACAddress = mo["MacAddress"].ToString();
                        }
                        finally
                        {
                            mo.Dispose();
                        }
                    }
                    // Colons are removed, so "00:1A:2B:3C:4D:5E" becomes "001A2B3C4D5E"; with no
                    // IP-enabled adapter the result is an empty string.
                    MACAddress = MACAddress.Replace(":", "");
                    return MACAddress;
                }
            }
        }

        public static string GetCPUId()
        {
            string cpuInfo = string.Empty;
            using (ManagementClass mc = new ManagementClass("Win32_Processor"))
            {
                using (ManagementObjectCollection moc = mc.GetInstances())
                {
                    foreach (ManagementObject mo in moc)
                    {
                        try
                        {
                            // Same first-match pattern as GetMACAddress: later processors are
                            // skipped but still disposed, and with no processor the result is an
                            // empty string.
                            if (cpuInfo == String.Empty)
                            {// only return cpuInfo from first CPU
                                cpuInfo = mo.Properties["ProcessorId"].Value.ToString();

                            }
                        }
                        finally
                        {
                            mo.Dispose();
                        }
                    }
                    return cpuInfo;
                }
            }
        }
    }
}
