/*
 * Builds a text identifier for the local machine from values read through WMI and the Windows
 * registry. GetUniqueDeviceID calls the MAC, volume serial, product ID and computer name readers
 * in a fixed order and concatenates what they return, while the CPU reader stands apart from that
 * chain. The two registry readers swallow every exception and return "", but the WMI readers have
 * no try/catch, so their exceptions reach the caller.
 */
using System;
using System.Management;
using System.Net.NetworkInformation;
using Microsoft.Win32;
namespace PellaNex.Classes
{
    public class MachineInfo
    {
        

        #region Get Volume Serial No
        /// <summary>
        /// An empty or null drive letter falls back to "C", so "" queries the WMI path
        /// win32_logicaldisk.deviceid="C:"; pass the letter without a colon, because one is
        /// appended here.
        /// </summary>
        public static string GetVolumeSerial(string strDriveLetter)
        {
            if (strDriveLetter == "" || strDriveLetter == null)
                strDriveLetter = "C";

            ManagementObject disk =
            new ManagementObject(@"win32_logicaldisk.deviceid=""" + strDriveLetter + @":""");
            disk.Get();
            string strVolumeSerial = disk["VolumeSerialNumber"].ToString();
            return strVolumeSerial;
        }
        #endregion

        public static string GetMACAddress()
        {
            ManagementClass mc = new ManagementClass("Win32_NetworkAdapterConfiguration");
            ManagementObjectCollection moc = mc.GetInstances();
            string MACAddress = String.Empty;
            // Each adapter instance is disposed as it is visited, but only the first one with
            // IPEnabled true supplies the address; later matches are skipped because MACAddress is
            // no longer empty.
            foreach (ManagementObject mo in moc)
            {
                if (MACAddress == String.Empty)  // only return MAC Address from first card
                {
                    if ((bool)mo["IPEnabled"] == true) MACAddress = mo["MacAddress"].ToString();
                }
                mo.Dispose();
            }
            // Stripping colons turns "00:1A:2B:3C:4D:5E" into "001A2B3C4D5E"; if no adapter is
            // IP-enabled, the result stays "".
            MACAddress = MACAddress.Replace(":", "");
            return MACAddress;
        }

        public static string GetCPUId()
        {
            string cpuInfo = String.Empty;
            ManagementClass mc = new ManagementClass("Win32_Processor");
            ManagementObjectCollection moc = mc.GetInstances();
            foreach (ManagementObject mo in moc)
            {
                // Only the first processor instance returned by WMI sets cpuInfo; later ones are
                // still enumerated but ignored.
                if (cpuInfo == String.Empty)
                {// only return cpuInfo from first CPU
                    cpuInfo = mo.Properties["ProcessorId"].Value.ToString();
                }
            }
            return cpuInfo;
        }

        public static string GetWindowsSerialNumber()
        {
            string x = "";
            try
            {
                RegistryKey rk;
                RegistryKey subrk;
                string usb = "";
                // The default view opens the local registry; any failure, including a missing
                // key or value, yields "" instead of an exception.
                rk = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default);
                subrk = rk.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion");
                x = subrk.GetValue("ProductId").ToString();
            }
            catch { }
            return x;
        }

        public static string GetComputerName()
        {
            string x = "";
            try
            {
                RegistryKey rk;
                RegistryKey subrk;
                string usb = "";
                rk = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, RegistryView.Default);
                subrk = rk.OpenSubKey(@"System\CurrentControlSet\Control\ComputerName\ComputerName");
                x = subrk.GetValue("ComputerName").ToString();

            }
            catch { }
            return x;
        }



        /// <summary>
        /// The parts are joined with no separator, so reordering these calls changes the ID; a part
        /// that comes back "" simply drops out, and the result is empty only when all four are.
        /// </summary>
        public static string GetUniqueDeviceID()
        {
            string deviceID = "";

            deviceID += GetMACAddress();
            deviceID += GetVolumeSerial("");
            deviceID += GetWindowsSerialNumber();
            deviceID += GetComputerName();
            return deviceID;
        }


    }
}
