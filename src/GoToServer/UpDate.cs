/*
 * Builds a version and machine string for the updater and derives a machine code from hardware
 * serial numbers. Ver reads Versions.xml, finds the NameApp entry whose Name equals the given
 * name, and joins its fields with the shared version and update time, ending with GetHardwareCode.
 * That code reads the CPU, board and first-disk serials through WMI, joins them and returns their
 * MD5 as lowercase hex.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Management;
using System.Security.Cryptography;
using ItemSaleAnalysis.GoToServer;

namespace ItemSaleAnalysis.GoToServer
{
    public partial class UpDate
    {
        #region 获取上传目录
        /// <summary>
        /// Returns "remotefalse" when no file is found or no NameApp matches; otherwise six
        /// '|'-separated fields, e.g. "ver|time|code|ver2|baozhi|" followed by 32 hex digits.
        /// </summary>
        public string Ver(string AppName)
        {
            string str = Application.StartupPath + @"\Versions.xml";
            if (!File.Exists(str))
            {
                // The fallback name is relative, so it is looked up in the current working
                // directory rather than the startup folder.
                str = @"ItemSaleAnalysis.exe";
                if (!File.Exists(str))
                {
                    return "remotefalse";
                }
            }
            XmlDocument doc = new XmlDocument();
            doc.Load(str);
            // AppName goes inside the quoted XPath literal, so only a NameApp whose Name child
            // equals it exactly is matched.
            XmlNode name = doc.SelectSingleNode("/AppUpdate/NameApp[Name='" + AppName + "']");
            if (name != null)
            {
                // VerdionsNum and UpdateTime come from the first such elements anywhere in the
                // file, not from the matched NameApp, and only VerdionsNum is left untrimmed.
                string val = doc.SelectSingleNode("//VerdionsNum").InnerText;

                return val ///ver
                + "|" + doc.SelectSingleNode("//UpdateTime").InnerText.Trim()/// date
                + "|" + name.SelectSingleNode("AppCode").InnerText.Trim() /// Appcode
                + "|" + name.SelectSingleNode("ver").InnerText.Trim() /// ver2
                + "|" + name.SelectSingleNode("baozhi").InnerText.Trim()/// Baozhi
                + "|" + GetHardwareCode();

            }
            return "remotefalse";
        }
        #endregion


        #region 获取硬件信息

        /// <summary>
        /// 获取CPU的序列号,若是虚拟机则为："BFEBFBFF000206A7"
        /// </summary>
        /// <returns>返回CPU的序列号</returns>
        public string GetCpuSerialNumber()
        {
            string _cpuInfo = "";
            ManagementClass mc = new ManagementClass("Win32_Processor");
            ManagementObjectCollection moc = mc.GetInstances();
            // With several processors the loop keeps the last one's ProcessorId.
            foreach (ManagementObject mo in moc)
            {
                _cpuInfo = mo.Properties["ProcessorId"].Value.ToString();
            }
            Console.WriteLine("CPU的序列号:\r\n" + _cpuInfo.ToString());

            return _cpuInfo;
        }

        /// <summary>
        /// 此方法不靠谱
        /// 获取主板的序列号，若是虚拟机则为null
        /// </summary>
        /// <returns>返回主板的序列号</returns>
        public string GetMotherBoardSerialNumber()
        {
            string _motherBoardInfo = "";
            ManagementClass mcMotherBoard = new ManagementClass("Win32_BaseBoard");                 //Win32_BaseBoard.Tag="Base Board"
            ManagementObjectCollection mocMotherBoard = mcMotherBoard.GetInstances();
            // Likewise only the last board's serial is kept.
            foreach (ManagementObject moMotherBoard in mocMotherBoard)
            {
                _motherBoardInfo = moMotherBoard.Properties["SerialNumber"].Value.ToString();
            }
            Console.WriteLine("BaseBoard的序列号:\r\n" + _motherBoardInfo.ToString());
            return _motherBoardInfo;
        }

        /// <summary>
        /// 获取第一块硬盘的序列号：以9个空格结尾，8个有内容的字符+9个空格，若是vmware虚拟机则为：以9个空格结尾，8个有内容的字符+9个空格
        /// 处理后："0000_0000"
        /// 未处理："0000_0000         "
        /// </summary>
        /// <returns>返回第一块硬盘的序列号</returns>
        public string GetHardDiskSerialNumber()
        {
            string _hdInfo = "";
            ManagementClass mcHD = new ManagementClass("Win32_PhysicalMedia");                 //Win32_PhysicalMedia.Tag="Physical Media 0"
            ManagementObjectCollection mocHD = mcHD.GetInstances();
            // The break keeps only the first physical medium returned.
            foreach (ManagementObject moHD in mocHD)
            {
                _hdInfo = moHD.Properties["SerialNumber"].Value.ToString();
                break;
            }
            Console.WriteLine("第一块HD的序列号:\r\n" + _hdInfo.ToString());
            return _hdInfo;
        }
        #endregion

        #region 制作硬件机器码
        public string GetHardwareCode()
        {
            // The CPU and disk values lose trailing spaces while the board value is used as read;
            // changing any of the three changes the hash.
            string _cpu = GetCpuSerialNumber().TrimEnd();
            string _mbrd = GetMotherBoardSerialNumber();
            string _hardDisk = GetHardDiskSerialNumber().TrimEnd();
            string _hardwareCodeTemp = _cpu + _mbrd + _hardDisk;
            return GetMd5Hash(_hardwareCodeTemp);
        }
        #endregion

        #region md5
        /// <summary>
        /// 生成MD5
        /// </summary>
        /// <param name="input"></param>
        /// <returns></returns>
        private string GetMd5Hash(string input)
        {
            MD5 md5Hasher = MD5.Create();
            // Encoding.Default uses the system code page, which changes the bytes only for
            // non-ASCII serial text.
            byte[] data = md5Hasher.ComputeHash(Encoding.Default.GetBytes(input));
            StringBuilder sBuilder = new StringBuilder();

            for (int i = 0; i < data.Length; i++)
            {
                // Each of the 16 hash bytes becomes two lowercase hex digits, e.g. 10 becomes
                // "0a", giving 32 characters.
                sBuilder.Append(data[i].ToString("x2"));
            }

            return sBuilder.ToString();
        }
        #endregion

    }
}
