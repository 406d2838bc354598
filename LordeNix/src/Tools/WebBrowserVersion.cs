/*
 * Makes the WebBrowser control in the given program act as a chosen IE version by writing a value
 * into the FEATURE_BROWSER_EMULATION registry key under HKLM. ChangeWebBrowserToNewestVersion
 * turns the major version into the emulation number and calls Is64BitSystem to pick the plain or
 * the Wow6432Node branch. Is64BitSystem asks WMI for the processor address width.
 * GetNewestIEVersion reads the installed IE version from the registry.
 */
using System;
using Microsoft.Win32;
using System.Management;

namespace LordeNix.Tools
{
    class WebBrowserVersion
    {
        /// <summary>
        /// 将 WebBrowser 控件强制使用指定的IE版本
        /// </summary>
        /// <param name="applicationFileName">应用程序文件名</param>
        /// <param name="nVer">IE主版本号</param>
        public static void ChangeWebBrowserToNewestVersion(string applicationFileName, int nVer)
        {
            // Maps the major version to the value IE reads: 7 gives 7000, 8 gives 8888, 9 gives
            // 9999, 10 gives 10001, and any other version gives version times 1000, so 11 gives
            // 11000.
            int nNewestIEVersion = nVer * 1000;

            switch (nVer)
            {
                case 7:
                    nNewestIEVersion = 7000;
                    break;
                case 8:
                    nNewestIEVersion = 8888;
                    break;
                case 9:
                    nNewestIEVersion = 9999;
                    break;
                case 10:
                    nNewestIEVersion = 10001;
                    break;
                default:
                    nNewestIEVersion = nVer * 1000;
                    break;
            }

            RegistryKey rkHKLM = Registry.LocalMachine;
            RegistryKey rkTarget;
            // On a 64-bit system the value goes under Wow6432Node, which is the view that 32-bit
            // programs read. The key is opened for writing, so the caller needs write access to
            // HKLM.
            if (Is64BitSystem())
                rkTarget = rkHKLM.OpenSubKey(@"SOFTWARE\Wow6432Node\Microsoft\Internet Explorer\MAIN\FeatureControl\FEATURE_BROWSER_EMULATION", true);
            else
                rkTarget = rkHKLM.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer\MAIN\FeatureControl\FEATURE_BROWSER_EMULATION", true);
            // The value name is the program's file name, and the value is written as a DWORD.
            rkTarget.SetValue(applicationFileName, Convert.ToString(nNewestIEVersion), RegistryValueKind.DWord);
            rkTarget.Close();

        }

        /// <summary>
        /// 获取已经支持的最高的IE版本号
        /// </summary>
        /// <returns></returns>
        private static int GetNewestIEVersion()
        {
            string sIEKey = "";
            RegistryKey rkHKLM = Registry.LocalMachine;
            RegistryKey rkTarget = rkHKLM.OpenSubKey(@"SOFTWARE\Microsoft\Internet Explorer\Version Vector");
            // Gets the "IE" value under Version Vector, such as "9.0000".
            sIEKey = rkTarget.GetValue("IE").ToString();
            rkTarget.Close();

            decimal  decIEKey = 0;
            // If the text does not parse, decIEKey stays 0 and the method returns 0. "9.0000"
            // gives 9.
            decimal.TryParse(sIEKey, out decIEKey);
            return Convert.ToInt32(decIEKey);
        }

        /// <summary>
        /// 判断系统是32位还是64位
        /// </summary>
        /// <returns></returns>
        private static bool Is64BitSystem()
        {
            try
            {
                string addressWidth = string.Empty;

                ConnectionOptions mConnOption = new ConnectionOptions();
                ManagementScope mMs = new ManagementScope(@"\\localhost", mConnOption);
                ObjectQuery mQuery = new ObjectQuery("select AddressWidth from Win32_Processor");
                ManagementObjectSearcher mSearcher = new ManagementObjectSearcher(mMs, mQuery);

                ManagementObjectCollection mObjectCollection = mSearcher.Get();
                // With several processors, the last one read decides the result.
                foreach (ManagementObject mObject in mObjectCollection)
                {
                    addressWidth = mObject["AddressWidth"].ToString();
                }

                if (addressWidth.Contains("64"))
                    return true;
                else
                    return false;
            }
            catch (System.Exception ex)
            {
                Console.WriteLine(ex.ToString());
                return false;
            }
        }
    }
}
