/*
 * Formats a numeric chainage as the prefix, the kilometre digits, a '+', and the last three metre
 * digits.
 */
using System;

namespace GalviRio.DataProcess.Tools
{
    public class CommonFunction
    {
        /// <summary>
        /// 格式化显示里程
        /// </summary>
        /// <param name="prefix">里程前缀</param>
        /// <param name="chainage">里程值</param>
        /// <returns>以指定格式组装后的里程值</returns>
        public static string FormatChainage(string prefix, double chainage) 
        {
            // The split drops the fraction, and padding to six digits keeps at least three digits
            // before '+': 1234.5 gives "001234", so the result is prefix + "001+234".
            string ss = chainage.ToString().Split('.')[0].PadLeft(6, '0');
            string nn1 = ss.Substring(0, ss.Length - 3);
            string nn2 = ss.Substring(ss.Length - 3);
            return prefix + nn1 + "+" + nn2;

        }
    }
}
