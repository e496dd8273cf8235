/*
 * Reads and writes string values in the program's INI file through the Windows profile functions.
 * The path is always SoftConfig.configFile, so callers pass only a section and key.
 */
using System.Text;
using System.Runtime.InteropServices;

namespace PlayInternetAudiobook
{
    /// <summary>
    /// Ini配置文件类
    /// </summary>
    public class IniFile
    {
        [DllImport("kernel32")]
        private static extern long WritePrivateProfileString(string section, string key, string val, string filePath);
        [DllImport("kernel32")]
        private static extern long GetPrivateProfileString(string section, string key, string def, StringBuilder retVal, int size, string filePath);

        /// <summary>
        /// 写入Ini配置文件
        /// </summary>
        /// <param name="section">段落</param>
        /// <param name="key">键</param>
        /// <param name="value">值</param>
        public static void IniWrite(string section, string key, string value)
        {
            WritePrivateProfileString(section, key, value, SoftConfig.configFile);
        }

        /// <summary>
        /// 读取Ini配置文件
        /// </summary>
        /// <param name="section">段落</param>
        /// <param name="key">键</param>
        /// <returns>值</returns>
        public static string IniRead(string section, string key)
        {
            StringBuilder temp = new StringBuilder(256);
            // A missing section or key yields the empty default. Values longer than the
            // 256-character buffer can hold, with its terminator, come back cut short.
            GetPrivateProfileString(section, key, "", temp, 256, SoftConfig.configFile);
            return temp.ToString();
        }
    }
}
